/*
 * Holds a group of questions together with a delivery setting, serialized to XML as a deliver
 * attribute and repeated question elements; Clone deep-copies the questions through
 * Question.Clone, and Validate stops at the first question that fails.
 */
using System.Collections.Generic;
using jalteNo.AuthoringTool.DataLayer;
using System.Xml.Serialization;

namespace DataLayer.Content
{
    public class QuestionPool : ObservableObject
    {
        private string id;
        private string deliver;

        public QuestionPool()
        {
            Questions = new List<Question>();
            deliver = "all";
            Expanded = true;
        }

        /// <summary>
        /// Returns a new pool whose list holds clones of the questions, so edits to the copy leave
        /// this pool's questions untouched; Expanded keeps the constructor's true.
        /// </summary>
        public QuestionPool Clone()
        {
            QuestionPool questionPool = new QuestionPool();
            questionPool.Deliver = deliver;
            foreach (Question question in Questions)
            {
                questionPool.Questions.Add(question.Clone());
            }

            return questionPool;
        }

        public override ValidationResult Validate()
        {
            foreach (Question question in Questions)
            {
                ValidationResult result = question.Validate();
                if (!result.IsValid)
                {
                    return result;
                }
            }

            // Reached only when every question is valid, or when the list is empty.
            return base.Validate();
        }

        [XmlAttribute("deliver")]
        public string Deliver
        {
            get { return deliver; }
            set 
            {
                if (value != deliver)
                {
                    deliver = value;
                    NotifyPropertyChanged("Deliver"); 
                }
            }
        }

        [XmlElement("question")]
        public List<Question> Questions { get; set; }

        [XmlIgnore]
        public bool Expanded { get; set; }
    }
}
