using System.Collections.Generic;
using System.Xml.Serialization;
using DataLayer.Content;

namespace DataLayer
{
    /// <summary>
    /// The questions of a page, in the format CourseUtil.SaveTestAndQuiz writes: a single question
    /// page holds one pool with one question; a quiz or test holds any number of pools.
    /// </summary>
    [XmlRoot("test")]
    public class Test
    {
        public Test()
        {
            QuestionPool = new List<QuestionPool>();
        }

        [XmlAttribute("id")]
        public string Id { get; set; }

        /// <summary>
        /// Time limit in minutes; 0 means none.
        /// </summary>
        [XmlAttribute("timeLimit")]
        public int TimeLimit { get; set; }

        [XmlElement("introduction")]
        public string Introduction { get; set; }

        [XmlElement("passedMessage")]
        public string PassedMessage { get; set; }

        [XmlElement("failedMessage")]
        public string FailedMessage { get; set; }

        [XmlElement("incompleteMessage")]
        public string IncompleteMessage { get; set; }

        [XmlElement("completedMessage")]
        public string CompletedMessage { get; set; }

        [XmlElement("questionPool")]
        public List<QuestionPool> QuestionPool { get; set; }
    }
}
