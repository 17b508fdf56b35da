/*
 * Holds one course language as XmlSerializer reads and writes it in the course XML: Code and
 * LanguageName as attributes, the rest as elements. Each element property stores a new value and
 * raises PropertyChanged only when the value differs, so setting the same value again raises
 * nothing. Code and LanguageName are plain auto-properties and raise no notice when changed.
 */
namespace jalteNo.AuthoringTool.DataLayer
{
    using System.Xml.Serialization;

    /// <summary>
    /// One language of a course, kept in the course XML. Its pages are in the folder named by
    /// Code. A change of Title is also announced as Const.language, which the main window uses to
    /// rename the course node.
    /// </summary>
    public class Language : ObservableObject
    {
        /// <summary>
        /// Backing fields start as null, false or 0 until the XML or a form sets them.
        /// </summary>
        private string title;
        private string description;
        private bool glossary;
        private bool resources;
        private bool help;
        private bool bookmark;
        private int passingScore;

        [XmlElement("title")]
        public string Title
        {
            get { return title; }
            set
            {
                // Strings compare by value; a change between null and empty still counts and
                // notifies.
                if (value != title)
                {
                    title = value;
                    // Both notices go out after the field is set, so a listener to either one
                    // already reads the new title.
                    NotifyPropertyChanged("Title");
                    NotifyPropertyChanged(global::LearningCourse.Common.Const.language);
                }
            }
        }

        /// <summary>
        /// Changing Code raises nothing and moves no folders; Course.GetLastVisitedLanguage matches
        /// it against Globals.CurrentLanguageCode.
        /// </summary>
        [XmlAttribute("code")]
        public string Code { get; set; }

        [XmlAttribute("name")]
        public string LanguageName { get; set; }

        [XmlElement("description")]
        public string Description
        {
            get { return description; }
            set
            {
                if (value != description)
                {
                    description = value;
                    NotifyPropertyChanged("Description");
                }
            }
        }

        [XmlElement("glossary")]
        public bool Glossary
        {
            get { return glossary; }
            set
            {
                if (value != glossary)
                {
                    glossary = value;
                    NotifyPropertyChanged("Glossary");
                }
            }
        }

        [XmlElement("resources")]
        public bool Resources
        {
            get { return resources; }
            set
            {
                if (value != resources)
                {
                    resources = value;
                    NotifyPropertyChanged("Resources");
                }
            }
        }

        [XmlElement("help")]
        public bool Help
        {
            get { return help; }
            set
            {
                if (value != help)
                {
                    help = value;
                    NotifyPropertyChanged("Help");
                }
            }
        }

        [XmlElement("bookmark")]
        public bool Bookmark
        {
            get { return bookmark; }
            set
            {
                if (value != bookmark)
                {
                    bookmark = value;
                    NotifyPropertyChanged("Bookmark");
                }
            }
        }

        /// <summary>
        /// Percent (0 to 100) a learner needs to pass the course.
        /// </summary>
        [XmlElement("passingScore")]
        public int PassingScore
        {
            get { return passingScore; }
            set
            {
                // The setter stores the value unchanged, with no clamping.
                if (value != passingScore)
                {
                    passingScore = value;
                    NotifyPropertyChanged("PassingScore");
                }
            }
        }
    }
}
