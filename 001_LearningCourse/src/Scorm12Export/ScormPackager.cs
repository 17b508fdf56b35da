namespace Scorm12Export
{
    using System;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Xml.Linq;
    using jalteNo.AuthoringTool.DataLayer;
    using Models;
    using Runtime2;

    /// <summary>
    /// Builds a SCORM 1.2 package of the open course: its SCO folder zipped with an imsmanifest.xml
    /// at the root.
    /// </summary>
    public static class ScormPackager
    {
        private const string ManifestName = "imsmanifest.xml";
        private static readonly XNamespace cp = "http://www.imsproject.org/xsd/imscp_rootv1p1p2";
        private static readonly XNamespace adlcp = "http://www.adlnet.org/xsd/adlcp_rootv1p2";
        private static readonly XNamespace md = "http://www.imsglobal.org/xsd/imsmd_rootv1p2p1";

        /// <summary>
        /// Writes the package to a new temporary file and returns its path. The organization takes
        /// its title from the first value and its description from the second; the one SCO starts
        /// at the page Publish opens and lists every file of the SCO folder.
        /// </summary>
        public static void ExportToZip(TextValueSet options, out string zipPath)
        {
            DirectoryInfo sco = new DirectoryInfo(Globals.ScoFolderPath);
            var files = sco.GetFiles("*", SearchOption.AllDirectories)
                .Select(f => new { f.FullName, Href = f.FullName.Substring(sco.FullName.Length).Replace('\\', '/').TrimStart('/') })
                .Where(f => f.Href != ManifestName).ToList();
            XDocument manifest = new XDocument(new XElement(cp + "manifest",
                new XAttribute("identifier", "MANIFEST"), new XAttribute("version", "1.0"),
                new XAttribute(XNamespace.Xmlns + "adlcp", adlcp),
                new XElement(cp + "metadata", new XElement(cp + "schema", "ADL SCORM"), new XElement(cp + "schemaversion", "1.2")),
                new XElement(cp + "organizations", new XAttribute("default", "ORG"),
                    new XElement(cp + "organization", new XAttribute("identifier", "ORG"),
                        new XElement(cp + "title", options.FirstValue),
                        new XElement(cp + "item", new XAttribute("identifier", "ITEM"), new XAttribute("identifierref", "SCO"),
                            new XElement(cp + "title", options.FirstValue)),
                        new XElement(cp + "metadata", new XElement(md + "lom", new XElement(md + "general",
                            new XElement(md + "title", new XElement(md + "langstring", options.FirstValue)),
                            new XElement(md + "description", new XElement(md + "langstring", options.SecondValue))))))),
                new XElement(cp + "resources",
                    new XElement(cp + "resource", new XAttribute("identifier", "SCO"), new XAttribute("type", "webcontent"),
                        new XAttribute(adlcp + "scormtype", "sco"), new XAttribute("href", ResourceLookup.GetString(1228)),
                        files.Select(f => new XElement(cp + "file", new XAttribute("href", f.Href)))))));

            zipPath = Path.GetTempFileName();
            using (ZipArchive zip = new ZipArchive(File.Create(zipPath), ZipArchiveMode.Create))
            {
                using (Stream stream = zip.CreateEntry(ManifestName).Open())
                {
                    manifest.Save(stream);
                }
                foreach (var file in files)
                {
                    zip.CreateEntryFromFile(file.FullName, file.Href);
                }
            }
        }
    }
}
