namespace LearningCourse.Common
{
    using System.IO;

    /// <summary>
    /// Change notice names and the names of the course layout. The notice names are the property
    /// names Page raises (Title, Type, ContributeText, NavigationText); a language raises
    /// "Language" when its Title changes, since "Title" is taken by the page. A course folder
    /// holds course/course.xml and one folder per language code with its pages.xml.
    /// </summary>
    public static class Const
    {
        public const string title = "Title";
        public const string language = "Language";
        public const string pagetype = "Type";
        public const string contribute = "ContributeText";
        public const string navigation = "NavigationText";

        public const string coursename = "course";
        public static readonly string coursexml = Path.Combine(coursename, "course.xml");
        public static readonly string courseFileName = coursexml;
        public const string langFileName = "pages.xml";
    }
}
