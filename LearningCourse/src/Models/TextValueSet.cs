namespace Models
{
    /// <summary>
    /// Four text values handed to a package export: the course title, its description, the
    /// package's schema version and a value the callers leave empty.
    /// </summary>
    public class TextValueSet
    {
        public string Title { get; private set; }
        public string Description { get; private set; }
        public string SchemaVersion { get; private set; }
        public string FourthValue { get; private set; }

        public void SetTitle(string value) { Title = value; }
        public void SetDescription(string value) { Description = value; }
        public void SetSchemaVersion(string value) { SchemaVersion = value; }
        public void SetFourthValue(string value) { FourthValue = value; }
    }
}
