namespace jalteNo.AuthoringTool.DataLayer
{
    /// <summary>
    /// What the learner must do with a page to contribute or to navigate on; saved as the text
    /// codes n, v, c and p (CourseUtil.ConvertLearnerMustToText).
    /// </summary>
    public enum ELearnerMust
    {
        NOTHING,
        VISIT,
        COMPLETE,
        PASS
    }
}
