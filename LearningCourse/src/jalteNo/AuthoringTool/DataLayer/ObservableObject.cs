namespace jalteNo.AuthoringTool.DataLayer
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Base of the data objects the forms bind to: raises PropertyChanged and validates itself
    /// (valid unless a subclass says otherwise). The event is not serialized with the object.
    /// </summary>
    [Serializable]
    public class ObservableObject : INotifyPropertyChanged
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public virtual ValidationResult Validate()
        {
            return new ValidationResult(true, null);
        }
    }
}
