namespace LearningCourse.Common
{
    /// <summary>
    /// Kind of a page as the main window shows it, worked out from the page's type text.
    /// </summary>
    public enum PageType
    {
        Page,
        Summary,
        TF,
        Matching,
        Choice,
        Multiple,
        Custom,
        Graded,
        Ungraded
    }
}
