namespace jalteNo.AuthoringTool.Resources
{
    /// <summary>
    /// The program's texts. The page and question type names are also data: they are written to
    /// the course files and compared when read back.
    /// </summary>
    public static class StringResources
    {
        public static string ApplicationName => "Learning Course";
        public static string ApplicationRegisteredSuccessfully => "The application was registered successfully.";
        public static string CouldNotGetTheLanguageFile => "Could not read the pages of the language {0}.";
        public static string CouldNotPopulateCourse => "Could not open the course.";
        public static string CourseFolderAlreadyExists => "This folder already holds a course. Do you want to overwrite it?";
        public static string EditName => "Edit {0}";
        public static string FileAlreadyExists => "A file with this name is already in the media folder. Please choose another file.";
        public static string FileNotExists => "The file {0} does not exist.";
        public static string InvalidLicenseKey => "The licence key is not valid.";
        public static string InvalidSCORMInteractionId => "The question id must not contain spaces or be longer than {0} characters.";
        public static string LicenseKeyCouldNotConnectToServer => "Could not connect to the licence server. Please check your internet connection and try again.";
        public static string LicenseKeyInvalidMachine => "The licence key is registered for another computer.";
        public static string MaxPagesInTrialModeMsg => "The trial version allows at most {0} pages.";
        public static string NoWritePermissions => "could not be written. Please check that you may write to this folder.";
        public static string PackageComplete => "The course packages were created.";
        public static string PageTypeInformation => "Information";
        public static string PageTypeQuiz => "Quiz";
        public static string PageTypeSummary => "Summary";
        public static string PageTypeTest => "Test";
        public static string PleaseInsertStreamName => "Please enter the stream name.";
        public static string PleaseInsertStreamURI => "Please enter the address of the streaming server.";
        public static string PleaseInsertUrl => "Please enter the address.";
        public static string PleaseSelectChecks => "Please choose at least one package type.";
        public static string PleaseSelectFile => "Please select a file.";
        public static string QMNoOfChoicesNotEqualError => "Both lists of a matching question must have the same number of entries.";
        public static string QuestionTypeChoice => "Choice";
        public static string QuestionTypeChoiceMultiple => "Multiple Choice";
        public static string QuestionTypeMatching => "Matching";
        public static string QuestionTypeTF => "True/False";
        public static string SameFolder => "The course is already in this folder. Please choose another folder.";
        public static string SaveChanges => "Do you want to save the changes to the course?";
        public static string SelectCorrectAnswer => "Please mark the correct answer.";
        public static string SelNewCourseFolder => "Choose the folder for the course.";
        public static string TemplateVersion => "Template version {0}";
        public static string TextGlossary => "Glossary";
        public static string TextHelp => "Help";
        public static string TextResources => "Resources";
        public static string TooltipCompleteContribute => "Counts towards the course result when completed";
        public static string TooltipCompleteNavigation => "The learner must complete this page before going on";
        public static string TooltipNoContribute => "Does not count towards the course result";
        public static string TooltipNoNavigation => "The learner may skip this page";
        public static string TooltipPassContribute => "Counts towards the course result when passed";
        public static string TooltipPassNavigation => "The learner must pass this page before going on";
        public static string TooltipVisitContribute => "Counts towards the course result when visited";
        public static string TooltipVisitNavigation => "The learner must visit this page before going on";
        public static string TreeContextMenu_RenameCourse => "Rename Course";
        public static string TreeContextMenu_RenamePage => "Rename Page";
        public static string TrialVersion => "Trial version: {0} days left";
        public static string UnknownCourseFormat => "The file is not a course or its format is unknown.";
    }
}
