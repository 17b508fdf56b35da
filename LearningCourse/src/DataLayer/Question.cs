/*
 * Models one quiz question and its answer choices for an XML-bound editor: each property raises a
 * change notification only when its value actually changes, and the XML attributes name the
 * elements written and read. Plain choices go in Choices, while ChoicesA and ChoicesB hold two
 * lists that Validate requires to be equally long. Clone builds a fully separate copy, and
 * Validate checks the id, the list lengths and the presence of a correct answer before deferring
 * to the base check. Choice carries one answer's text and its correct flag.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using jalteNo.AuthoringTool.DataLayer;
using System.Text.RegularExpressions;
using jalteNo.AuthoringTool.Resources;

namespace DataLayer
{
    [Serializable]
    public class Question : ObservableObject
    {
        private bool randomize;
        private BindingList<Choice> choices;
        private BindingList<Choice> choiceA;
        private BindingList<Choice> choiceB;
        private string feedbackCorrect;
        private string feedbackIncorrect;
        private string prompt;
        private string review;
        private string id;
        private string type;
        private int score;
        private int numberValidChoices;
        private string allTriesExhausted;
        
        /// <summary>
        /// Every list starts empty rather than null, so Clone, Validate and HasCorrectAnswer can
        /// enumerate them on a fresh question; review, type and allTriesExhausted stay null.
        /// </summary>
        public Question()
        {
            Prompt = string.Empty;
            Id = string.Empty;
            feedbackCorrect = string.Empty;
            feedbackIncorrect = string.Empty;
            choices = new BindingList<Choice>();
            choiceA = new BindingList<Choice>();
            choiceB = new BindingList<Choice>();
            Feedbacks = new BindingList<Feedback>();
        }

        /// <summary>
        /// Copies each Choice and Feedback into new objects rather than sharing them, so changing
        /// the clone's choices or correct flags does not touch this question; only the Correct and
        /// Value of a choice and the Value of a feedback are carried over.
        /// </summary>
        public Question Clone()
        {
            var question = new Question();
            question.Choices = new BindingList<Choice>();
            foreach (var choice in Choices)
            {
                var clone = new Choice();
                clone.Correct = choice.Correct;
                clone.Value = choice.Value;
                question.Choices.Add(clone);
            }
            question.ChoicesA = new BindingList<Choice>();
            foreach (var choice in ChoicesA)
            {
                var clone = new Choice();
                clone.Correct = choice.Correct;
                clone.Value = choice.Value;
                question.ChoicesA.Add(clone);
            }
            question.ChoicesB = new BindingList<Choice>();
            foreach (var choice in ChoicesB)
            {
                var clone = new Choice();
                clone.Correct = choice.Correct;
                clone.Value = choice.Value;
                question.ChoicesB.Add(clone);
            }
            question.FeedbackCorrect = FeedbackCorrect;
            question.FeedbackIncorrect = FeedbackIncorrect;
            question.Feedbacks = new BindingList<Feedback>();
            foreach (var item in Feedbacks)
            {
                Feedback feedback = new Feedback();
                feedback.Value = item.Value;
                question.Feedbacks.Add(feedback);
            }
            question.Id = Id;
            question.Prompt = Prompt;
            question.Randomize = Randomize;
            question.Review = Review;
            question.Type = Type;
            question.Score = Score;
            question.NumberValidChoices = NumberValidChoices;
            question.AllTriesExhausted = AllTriesExhausted;
            return question;
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure is returned, so a question with both a
        /// bad id and a missing correct answer reports only the id.
        /// </summary>
        public override ValidationResult Validate()
        {
            // The id may hold no whitespace and at most 256 characters; for example "q 1" fails on
            // the space, and the same 256 is passed into the message text.
            if (Regex.IsMatch(id, @"\s") || id.Length > 256)
            {
                return new ValidationResult(false, String.Format(StringResources.InvalidSCORMInteractionId, 256));
            }

            // The two lists must have the same count; for example three ChoicesA entries against
            // two ChoicesB entries fail here, even if Choices is empty.
            if (ChoicesA.Count != ChoicesB.Count)
            {
                return new ValidationResult(false, StringResources.QMNoOfChoicesNotEqualError);
            }

            // HasCorrectAnswer looks only at Choices, so this check passes for any question whose
            // Choices list is empty.
            if (!HasCorrectAnswer)
            {
                return new ValidationResult(false, StringResources.SelectCorrectAnswer);
            }

            return base.Validate();
        }

        [XmlAttribute("type")]
        public string Type
        {
            get { return type; }
            set 
            {
                if (value != type)
                {
                    type = value;
                    NotifyPropertyChanged("Type");
                }
            }
        }

        [XmlAttribute("id")]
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

        [XmlAttribute("randomize")]
        public bool Randomize
        {
            get { return randomize; }
            set
            {
                if (value != randomize)
                {
                    randomize = value;
                    NotifyPropertyChanged("Randomize");
                }
            }
        }

        [XmlElement("prompt")]
        public string Prompt
        {
            get { return prompt; }
            set
            {
                if (value != prompt)
                {
                    prompt = value;
                    NotifyPropertyChanged("Prompt");
                }
            }
        }

        /// <summary>
        /// XmlElement on a list makes each Choice a repeated choice element directly under the
        /// question, with no wrapping element; ChoicesA and ChoicesB follow the same pattern with
        /// their own element names.
        /// </summary>
        [XmlElement("choice")]
        public BindingList<Choice> Choices
        {
            get { return choices;}
            set
            {
                // This compares references, so assigning a different list with equal content still
                // raises the notification.
                if (value != choices)
                {
                    choices = value;
                    NotifyPropertyChanged("Choices");
                }
            }
        }

        [XmlElement("choiceA")]
        public BindingList<Choice> ChoicesA
        {
            get { return choiceA; }
            set
            {
                if (value != choiceA)
                {
                    choiceA = value;
                    NotifyPropertyChanged("ChoicesA");
                }
            }
        }

        [XmlElement("choiceB")]
        public BindingList<Choice> ChoicesB
        {
            get { return choiceB; }
            set
            {
                if (value != choiceB)
                {
                    choiceB = value;
                    NotifyPropertyChanged("ChoicesB");
                }
            }
        }

        /// <summary>
        /// Unlike the other properties this one raises no change notification when replaced.
        /// </summary>
        [XmlElement("feedback")]
        public BindingList<Feedback> Feedbacks { get; set; }

        [XmlElement("feedbackCorrect")]
        public string FeedbackCorrect
        {
            get { return feedbackCorrect; }
            set 
            {
                if (value != feedbackCorrect)
                {
                    feedbackCorrect = value;
                    NotifyPropertyChanged("FeedbackCorrect");
                }
            }
        }

        [XmlElement("feedbackIncorrect")]
        public string FeedbackIncorrect
        {
            get { return feedbackIncorrect; }
            set
            {
                if (value != feedbackIncorrect)
                {
                    feedbackIncorrect = value;
                    NotifyPropertyChanged("FeedbackIncorrect");
                }
            }
        }

        /// <summary>
        /// Score of the question in percent.
        /// </summary>
        [XmlAttribute("score")]
        public int Score
        {
            get { return score; }
            set
            {
                if (value != score)
                {
                    score = value;
                    NotifyPropertyChanged("Score");
                }
            }
        }

        /// <summary>
        /// How many choices of a multiple choice question are valid.
        /// </summary>
        [XmlAttribute("numberValidChoices")]
        public int NumberValidChoices
        {
            get { return numberValidChoices; }
            set
            {
                if (value != numberValidChoices)
                {
                    numberValidChoices = value;
                    NotifyPropertyChanged("NumberValidChoices");
                }
            }
        }

        /// <summary>
        /// Feedback shown when the learner has used up all tries.
        /// </summary>
        [XmlElement("allTriesExhausted")]
        public string AllTriesExhausted
        {
            get { return allTriesExhausted; }
            set
            {
                if (value != allTriesExhausted)
                {
                    allTriesExhausted = value;
                    NotifyPropertyChanged("AllTriesExhausted");
                }
            }
        }

        [XmlElement("review")]
        public string Review
        {
            get { return review; }
            set 
            { 
                if (value != review)
                {
                    review = value;
                    NotifyPropertyChanged("Review");
                }
            }
        }

        /// <summary>
        /// Computed on every read and marked XmlIgnore, so it is never written to or read from the
        /// XML.
        /// </summary>
        [XmlIgnore]
        public bool HasCorrectAnswer
        {
            get
            {
                bool res = false;
                // An empty Choices list counts as having a correct answer; otherwise the loop
                // stops at the first choice with Correct set, e.g. choices false, true, false give
                // true after two steps.
                if (Choices.Count > 0)
                {
                    foreach (Choice choice in Choices)
                    {
                        if (choice.Correct)
                        {
                            res = true;
                            break;
                        }
                    }
                }
                else
                {
                    return true;
                }
                return res;
            }
        }
    }

    /// <summary>
    /// One answer option: Value is written as the element's text content and Correct as an
    /// attribute.
    /// </summary>
    [Serializable]
    public class Choice : ObservableObject
    {
        private bool correct;
        private string value;

        [XmlAttribute("correct")]
        public bool Correct
        {
            get { return correct; }
            set
            {
                if (value != correct)
                {
                    correct = value;
                    NotifyPropertyChanged("Correct");
                }
            }
        }
        
        [XmlText(typeof(string))]
        public string Value
        {
            get { return value; }
            set
            {
                // The parameter named value shadows the field, so the comparison goes through the
                // Value property and the assignment needs this.value to reach the field.
                if (value != Value)
                {
                    this.value = value;
                    NotifyPropertyChanged("Value");
                }
            }
        }
    }
}
