namespace jalteNo.AuthoringTool.DataLayer
{
    /// <summary>
    /// Outcome of ObservableObject.Validate; ErrorContent is the message shown when not valid.
    /// </summary>
    public class ValidationResult
    {
        public ValidationResult(bool isValid, object errorContent)
        {
            IsValid = isValid;
            ErrorContent = errorContent;
        }

        public bool IsValid { get; private set; }

        public object ErrorContent { get; private set; }
    }
}
