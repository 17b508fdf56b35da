namespace jalteNo.AuthoringTool.DataLayer
{
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// Reads and writes an object as XML with XmlSerializer. A file that is not of the type's
    /// format fails with InvalidOperationException, which callers report as an unknown format.
    /// </summary>
    public static class XmlUtil
    {
        public static T Load<T>(string path)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        public static void Save<T>(T obj, string path)
        {
            using (FileStream stream = File.Create(path))
            {
                new XmlSerializer(typeof(T)).Serialize(stream, obj);
            }
        }
    }
}
