using System;
using System.Xml.Serialization;
using jalteNo.AuthoringTool.DataLayer;

namespace DataLayer
{
    /// <summary>
    /// Feedback text for one choice of a question, kept at the same index as its choice.
    /// </summary>
    [Serializable]
    public class Feedback : ObservableObject
    {
        private string value;

        [XmlText]
        public string Value
        {
            get { return value; }
            set
            {
                if (value != this.value)
                {
                    this.value = value;
                    NotifyPropertyChanged("Value");
                }
            }
        }
    }
}
