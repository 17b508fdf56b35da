namespace jalteNo.AuthoringTool.DataLayer
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// The course XML (Const.coursexml in the course folder): the course's languages.
    /// </summary>
    [XmlRoot("course")]
    public class Course
    {
        public Course()
        {
            Languages = new List<Language>();
        }

        [XmlElement("language")]
        public List<Language> Languages { get; set; }

        /// <summary>
        /// The language last worked on (Globals.CurrentLanguageCode), if this course has it.
        /// </summary>
        public Language GetLastVisitedLanguage()
        {
            return Languages.Find(l => l.Code == Globals.CurrentLanguageCode);
        }

        /// <summary>
        /// The first language, or null when the course has none.
        /// </summary>
        public Language GetDefaultLanguage()
        {
            return Languages.Count > 0 ? Languages[0] : null;
        }
    }
}
