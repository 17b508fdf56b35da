namespace jalteNo.AuthoringTool.DataLayer
{
    using System.IO;
    using global::LearningCourse.Common;
    using jalteNo.AuthoringTool.Common;

    /// <summary>
    /// Paths of the open course. Only CourseXmlPath and CurrentLanguageCode are set; every other
    /// path follows from them:
    /// course folder/course/course.xml, course folder/&lt;code&gt;/pages.xml, page files in
    /// course folder/sco/&lt;code&gt; with media in its Dateien folder, SCORM packages in the
    /// course folder.
    /// </summary>
    public static class Globals
    {
        private static string currentLanguageCode;

        public static string CourseXmlPath { get; set; }

        /// <summary>
        /// Set when a course opens; the language's content and media folders are made then, so
        /// that glossary, media and page files can be written there.
        /// </summary>
        public static string CurrentLanguageCode
        {
            get { return currentLanguageCode; }
            set
            {
                currentLanguageCode = value;
                if (!string.IsNullOrEmpty(CourseXmlPath))
                {
                    Directory.CreateDirectory(MediaFolderPath);
                }
            }
        }

        /// <summary>
        /// The folder above the course XML's folder; empty while no course is open.
        /// </summary>
        public static string CourseFolderPath
        {
            get { return string.IsNullOrEmpty(CourseXmlPath) ? string.Empty : Path.GetDirectoryName(Path.GetDirectoryName(CourseXmlPath)); }
        }

        /// <summary>
        /// The course template beside the program, copied for a new course.
        /// </summary>
        public static string CourseTemplatePath
        {
            get { return Path.Combine(AppUtils.ApplicationPath, "Template"); }
        }

        /// <summary>
        /// The text of the template's version.txt; empty when there is none.
        /// </summary>
        public static string TemplateVersion
        {
            get
            {
                string path = Path.Combine(CourseTemplatePath, "version.txt");
                return File.Exists(path) ? File.ReadAllText(path).Trim() : string.Empty;
            }
        }

        public static string PagesXmlPath
        {
            get { return Path.Combine(CourseFolderPath, CurrentLanguageCode ?? string.Empty, Const.langFileName); }
        }

        public static string ScoFolderPath
        {
            get { return Path.Combine(CourseFolderPath, "sco"); }
        }

        public static string ContentFolderPath
        {
            get { return Path.Combine(ScoFolderPath, CurrentLanguageCode ?? string.Empty); }
        }

        public static string MediaFolderPath
        {
            get { return Path.Combine(ContentFolderPath, "Dateien"); }
        }

        public static string FileGlossary
        {
            get { return "glossary.html"; }
        }

        public static string FileHelp
        {
            get { return "help.html"; }
        }

        public static string FileGlossaryResources
        {
            get { return "resources.html"; }
        }

        public static string SCORM12ZipFilePath
        {
            get { return Path.Combine(CourseFolderPath, "SCORM12.zip"); }
        }

        public static string SCORM2004FirstEditionZipFilePath
        {
            get { return Path.Combine(CourseFolderPath, "SCORM2004FirstEdition.zip"); }
        }

        public static string SCORM2004SecondEditionZipFilePath
        {
            get { return Path.Combine(CourseFolderPath, "SCORM2004SecondEdition.zip"); }
        }

        public static string SCORM2004ThirdEditionZipFilePath
        {
            get { return Path.Combine(CourseFolderPath, "SCORM2004ThirdEdition.zip"); }
        }

        public static string SCORM2004FourthEditionZipFilePath
        {
            get { return Path.Combine(CourseFolderPath, "SCORM2004FourthEdition.zip"); }
        }
    }
}
