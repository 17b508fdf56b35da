namespace LearningCourse.Common.MessageManager
{
    /// <summary>
    /// The message manager under the name the main window and its controls use; Instance is the
    /// shared one.
    /// </summary>
    public class MsgManager : global::Common.MessageManager.MsgManager
    {
    }
}
