namespace LearningCourse.Controls
{
    /// <summary>
    /// The panel shown for custom pages; it has nothing to edit.
    /// </summary>
    public class UsrCtrlCustomPageType : UserControlBase
    {
    }
}
