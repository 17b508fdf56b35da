namespace jalteNo.AuthoringTool.DataLayer.Pages
{
    using System;
    using System.Drawing;
    using System.IO;
    using global::DataLayer;
    using global::DataLayer.Content;
    using global::LearningCourse.Common;
    using jalteNo.AuthoringTool.Resources;

    /// <summary>
    /// One page of the course tree. Its HTML file lies in the content folder, named after the
    /// title; a page with questions keeps them in an XML file of the same name (.xml). The type is
    /// the localized type text as saved in the pages file; PageType is the kind worked out from it.
    /// </summary>
    public class Page : ObservableObject, ICloneable
    {
        private string title;
        private string type;
        private string id;
        private string contributeText;
        private string navigationText;
        private int contributeScore;
        private int contributePercent;

        public Page()
        {
            title = "New Page";
            type = StringResources.PageTypeInformation;
            id = string.Empty;
            contributeText = CourseUtil.ConvertLearnerMustToText(ELearnerMust.NOTHING);
            navigationText = contributeText;
            Template = string.Empty;
        }

        public string Title
        {
            get { return title; }
            set
            {
                if (value != title)
                {
                    title = value;
                    NotifyPropertyChanged(Const.title);
                }
            }
        }

        public string Type
        {
            get { return type; }
            set
            {
                if (value != type)
                {
                    type = value;
                    NotifyPropertyChanged(Const.pagetype);
                }
            }
        }

        public PageType PageType
        {
            get
            {
                if (type == StringResources.PageTypeInformation) return PageType.Page;
                if (type == StringResources.PageTypeSummary) return PageType.Summary;
                if (type == StringResources.QuestionTypeTF) return PageType.TF;
                if (type == StringResources.QuestionTypeChoice) return PageType.Choice;
                if (type == StringResources.QuestionTypeChoiceMultiple) return PageType.Multiple;
                if (type == StringResources.QuestionTypeMatching) return PageType.Matching;
                if (type == StringResources.PageTypeQuiz) return PageType.Ungraded;
                if (type == StringResources.PageTypeTest) return PageType.Graded;
                return PageType.Custom;
            }
        }

        public string Id
        {
            get { return id; }
            set
            {
                if (value != id)
                {
                    id = value;
                    NotifyPropertyChanged("Id");
                }
            }
        }

        /// <summary>
        /// Text code (n, v, c or p) of what the learner must do for the page to count.
        /// </summary>
        public string ContributeText
        {
            get { return contributeText; }
            set
            {
                if (value != contributeText)
                {
                    contributeText = value;
                    NotifyPropertyChanged(Const.contribute);
                }
            }
        }

        public ELearnerMust Contribute
        {
            get { return CourseUtil.ConvertTextToLearnerMust(contributeText ?? string.Empty); }
        }

        public int ContributeScore
        {
            get { return contributeScore; }
            set
            {
                if (value != contributeScore)
                {
                    contributeScore = value;
                    NotifyPropertyChanged("ContributeScore");
                }
            }
        }

        public int ContributePercent
        {
            get { return contributePercent; }
            set
            {
                if (value != contributePercent)
                {
                    contributePercent = value;
                    NotifyPropertyChanged("ContributePercent");
                }
            }
        }

        /// <summary>
        /// Text code (n, v, c or p) of what the learner must do before going on.
        /// </summary>
        public string NavigationText
        {
            get { return navigationText; }
            set
            {
                if (value != navigationText)
                {
                    navigationText = value;
                    NotifyPropertyChanged(Const.navigation);
                }
            }
        }

        public ELearnerMust Nav
        {
            get { return CourseUtil.ConvertTextToLearnerMust(navigationText ?? string.Empty); }
        }

        public Image ContributeImage
        {
            get { return CourseUtil.GetContributeImage(Contribute); }
        }

        public Image NavigationImage
        {
            get { return CourseUtil.GetNavigationImage(Nav); }
        }

        public string ContributeTooltip
        {
            get { return CourseUtil.GetContributeTooltip(Contribute); }
        }

        public string NavigationTooltip
        {
            get { return CourseUtil.GetNavigationTooltip(Nav); }
        }

        /// <summary>
        /// Name of the HTML file in the content folder; empty until SetFileName or Save names it.
        /// </summary>
        public string HtmlFileName { get; set; }

        public string HtmlFilePath
        {
            get { return Path.Combine(Globals.ContentFolderPath, HtmlFileName ?? string.Empty); }
        }

        public string DefaultHtmlTemplatePath
        {
            get { return Path.Combine(Globals.CourseTemplatePath, "page.html"); }
        }

        /// <summary>
        /// The questions' XML beside the HTML file; empty while the page has no file name.
        /// </summary>
        public string XmlFilePath
        {
            get { return string.IsNullOrEmpty(HtmlFileName) ? string.Empty : Path.ChangeExtension(HtmlFilePath, ".xml"); }
        }

        /// <summary>
        /// The page's HTML as last edited or read; null when it is not held in memory.
        /// </summary>
        public string FileContent { get; set; }

        public string Template { get; set; }

        public Test Test { get; set; }

        public override ValidationResult Validate()
        {
            if (Test != null)
            {
                foreach (QuestionPool questionPool in Test.QuestionPool)
                {
                    ValidationResult result = questionPool.Validate();
                    if (!result.IsValid)
                    {
                        return result;
                    }
                }
            }
            return base.Validate();
        }

        public void SetFileName()
        {
            HtmlFileName = GetFreeFileName();
        }

        /// <summary>
        /// Writes FileContent to the HTML file (the template when there is no content and no file)
        /// and the questions to the XML file, naming the files first if needed.
        /// </summary>
        public void Save()
        {
            if (string.IsNullOrEmpty(HtmlFileName))
            {
                SetFileName();
            }
            if (FileContent != null)
            {
                File.WriteAllText(HtmlFilePath, FileContent);
            }
            else if (!File.Exists(HtmlFilePath))
            {
                File.Copy(DefaultHtmlTemplatePath, HtmlFilePath);
            }
            if (Test != null)
            {
                CourseUtil.SaveTestAndQuiz(Test, XmlFilePath);
            }
        }

        public void SaveHtmlTemplate()
        {
            FileContent = File.ReadAllText(DefaultHtmlTemplatePath);
            Save();
        }

        /// <summary>
        /// Moves the HTML and XML files to the name the current title gives.
        /// </summary>
        public void RenameFiles()
        {
            if (string.IsNullOrEmpty(HtmlFileName))
            {
                return;
            }
            string fileName = GetFreeFileName();
            if (fileName == HtmlFileName)
            {
                return;
            }
            string oldHtmlFilePath = HtmlFilePath;
            string oldXmlFilePath = XmlFilePath;
            HtmlFileName = fileName;
            if (File.Exists(oldHtmlFilePath))
            {
                File.Move(oldHtmlFilePath, HtmlFilePath);
            }
            if (File.Exists(oldXmlFilePath))
            {
                File.Move(oldXmlFilePath, XmlFilePath);
            }
        }

        /// <summary>
        /// Deletes the page's files. The questions are read into Test first, so that a cut page
        /// or an undone insert can write them again, as FileContent does for the HTML.
        /// </summary>
        public void DeleteFile()
        {
            if (string.IsNullOrEmpty(HtmlFileName))
            {
                return;
            }
            Test = LoadTest();
            if (File.Exists(HtmlFilePath))
            {
                File.Delete(HtmlFilePath);
            }
            if (File.Exists(XmlFilePath))
            {
                File.Delete(XmlFilePath);
            }
        }

        /// <summary>
        /// Drops the questions and their file, for a page whose type changed.
        /// </summary>
        public void ResetTest()
        {
            Test = null;
            if (File.Exists(XmlFilePath))
            {
                File.Delete(XmlFilePath);
            }
        }

        /// <summary>
        /// Fills a new Test with the default messages and one pool holding one question.
        /// </summary>
        public void SetTestDefaultMessages()
        {
            Test.Id = id;
            Test.Introduction = string.Empty;
            Test.PassedMessage = "You have passed.";
            Test.FailedMessage = "You have not passed.";
            Test.IncompleteMessage = "You have not answered all questions.";
            Test.CompletedMessage = "You have completed this page.";
            if (Test.QuestionPool.Count == 0)
            {
                Test.QuestionPool.Add(new QuestionPool());
            }
            if (Test.QuestionPool[0].Questions.Count == 0)
            {
                Test.QuestionPool[0].Questions.Add(new Question());
            }
        }

        /// <summary>
        /// A copy with the same file name and content and its own copy of the questions (read
        /// from the XML file when not in memory); nothing is shared with this page.
        /// </summary>
        public object Clone()
        {
            Page page = new Page();
            page.title = title;
            page.type = type;
            page.id = id;
            page.contributeText = contributeText;
            page.navigationText = navigationText;
            page.contributeScore = contributeScore;
            page.contributePercent = contributePercent;
            page.HtmlFileName = HtmlFileName;
            page.FileContent = FileContent;
            page.Template = Template;
            Test test = LoadTest();
            if (test != null)
            {
                page.Test = new Test
                {
                    Id = test.Id,
                    TimeLimit = test.TimeLimit,
                    Introduction = test.Introduction,
                    PassedMessage = test.PassedMessage,
                    FailedMessage = test.FailedMessage,
                    IncompleteMessage = test.IncompleteMessage,
                    CompletedMessage = test.CompletedMessage
                };
                foreach (QuestionPool questionPool in test.QuestionPool)
                {
                    page.Test.QuestionPool.Add(questionPool.Clone());
                }
            }
            return page;
        }

        private Test LoadTest()
        {
            if (Test == null && File.Exists(XmlFilePath))
            {
                return XmlUtil.Load<Test>(XmlFilePath);
            }
            return Test;
        }

        /// <summary>
        /// The title without characters unfit for a file name, with _1, _2 … added when another
        /// page's HTML or XML file has that name.
        /// </summary>
        private string GetFreeFileName()
        {
            string name = CourseUtil.RemoveInvalidChars(title ?? string.Empty);
            if (name.Length == 0)
            {
                name = "page";
            }
            string candidate = name;
            for (int i = 1; !string.Equals(candidate + ".html", HtmlFileName, StringComparison.OrdinalIgnoreCase)
                && (File.Exists(Path.Combine(Globals.ContentFolderPath, candidate + ".html"))
                    || File.Exists(Path.Combine(Globals.ContentFolderPath, candidate + ".xml"))); i++)
            {
                candidate = name + "_" + i;
            }
            return candidate + ".html";
        }
    }
}
