namespace LearningCourse.Properties
{
    /// <summary>
    /// Texts of the choice grid: its column header and the names its change notices carry.
    /// </summary>
    public static class Resources
    {
        public static string Value => "Value";
        public static string QuestionChoice_CodeRun => "QuestionChoice_CodeRun";
        public static string QuestionChoice_CorrectChange => "QuestionChoice_CorrectChange";
        public static string QuestionChoice_ValueChange => "QuestionChoice_ValueChange";
        public static string QuestionChoice_SelectedCell => "QuestionChoice_SelectedCell";
        public static string QuestionChoice_ChoiceChange => "QuestionChoice_ChoiceChange";
        public static string QuestionChoice_FeedbackChange => "QuestionChoice_FeedbackChange";
    }
}
