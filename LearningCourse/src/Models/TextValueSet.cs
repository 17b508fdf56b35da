namespace Models
{
    /// <summary>
    /// Four text values handed to a package export: the course title, its description, the
    /// package's schema version and a value the callers leave empty.
    /// </summary>
    public class TextValueSet
    {
        public string FirstValue { get; private set; }
        public string SecondValue { get; private set; }
        public string ThirdValue { get; private set; }
        public string FourthValue { get; private set; }

        public void SetFirstValue(string value) { FirstValue = value; }
        public void SetSecondValue(string value) { SecondValue = value; }
        public void SetThirdValue(string value) { ThirdValue = value; }
        public void SetFourthValue(string value) { FourthValue = value; }
    }
}
