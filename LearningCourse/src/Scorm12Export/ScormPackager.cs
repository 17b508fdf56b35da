/*
 * Packs the open course's SCO folder into a SCORM zip with a generated manifest at its root.
 * ExportToZip picks namespaces and element names from the schema version, gathers the folder's
 * files as relative hrefs, and builds the manifest from those hrefs and the options. It then
 * writes the manifest entry, followed by each listed file. The same file list feeds both the
 * manifest's file elements and the zip entries, so the two match.
 */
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
    /// Builds a SCORM 1.2 or 2004 package of the open course: its SCO folder zipped with an
    /// imsmanifest.xml at the root.
    /// </summary>
    public static class ScormPackager
    {
        private const string ManifestName = "imsmanifest.xml";
        private static readonly XNamespace cp12 = "http://www.imsproject.org/xsd/imscp_rootv1p1p2";
        private static readonly XNamespace adlcp12 = "http://www.adlnet.org/xsd/adlcp_rootv1p2";
        private static readonly XNamespace md12 = "http://www.imsglobal.org/xsd/imsmd_rootv1p2p1";
        private static readonly XNamespace cp2004 = "http://www.imsglobal.org/xsd/imscp_v1p1";
        private static readonly XNamespace adlcp2004 = "http://www.adlnet.org/xsd/adlcp_v1p3";
        private static readonly XNamespace lom2004 = "http://ltsc.ieee.org/xsd/LOM";

        /// <summary>
        /// Writes the package to a new temporary file and returns its path. The organization takes
        /// its title and description from the options; the schema version is "1.2" for SCORM 1.2
        /// and the edition's for SCORM 2004. The one SCO starts at the page Publish opens and lists
        /// every file of the SCO folder.
        /// </summary>
        public static void ExportToZip(TextValueSet options, out string zipPath)
        {
            // Only the exact text "1.2" selects SCORM 1.2; any other value, null included, takes
            // the 2004 namespaces and names.
            bool scorm12 = options.SchemaVersion == "1.2";
            // SCORM 1.2 metadata uses the IMS namespace with langstring text elements; 2004 uses
            // IEEE LOM with string elements.
            XNamespace cp = scorm12 ? cp12 : cp2004, adlcp = scorm12 ? adlcp12 : adlcp2004, md = scorm12 ? md12 : lom2004;
            string textElementName = scorm12 ? "langstring" : "string";
            DirectoryInfo sco = new DirectoryInfo(Globals.ScoFolderPath);
            // Href is the path relative to the SCO folder, with forward slashes:
            // C:\c\sco\en\a.html under C:\c\sco becomes \en\a.html, which TrimStart turns into
            // en/a.html. An imsmanifest.xml in the folder's root is left out, so the zip holds
            // only the generated one.
            var files = sco.GetFiles("*", SearchOption.AllDirectories)
                .Select(f => new { f.FullName, Href = f.FullName.Substring(sco.FullName.Length).Replace('\\', '/').TrimStart('/') })
                .Where(f => f.Href != ManifestName).ToList();
            // Organization, item and resource use fixed identifiers, with the one item pointing at
            // the one resource; the resource's scormtype attribute is spelled scormType under
            // 2004.
            XDocument manifest = new XDocument(new XElement(cp + "manifest",
                new XAttribute("identifier", "MANIFEST"), new XAttribute("version", "1.0"),
                new XAttribute(XNamespace.Xmlns + "adlcp", adlcp),
                new XElement(cp + "metadata", new XElement(cp + "schema", "ADL SCORM"), new XElement(cp + "schemaversion", options.SchemaVersion)),
                new XElement(cp + "organizations", new XAttribute("default", "ORG"),
                    new XElement(cp + "organization", new XAttribute("identifier", "ORG"),
                        new XElement(cp + "title", options.Title),
                        new XElement(cp + "item", new XAttribute("identifier", "ITEM"), new XAttribute("identifierref", "SCO"),
                            new XElement(cp + "title", options.Title)),
                        new XElement(cp + "metadata", new XElement(md + "lom", new XElement(md + "general",
                            new XElement(md + "title", new XElement(md + textElementName, options.Title)),
                            new XElement(md + "description", new XElement(md + textElementName, options.Description))))))),
                new XElement(cp + "resources",
                    new XElement(cp + "resource", new XAttribute("identifier", "SCO"), new XAttribute("type", "webcontent"),
                        new XAttribute(adlcp + (scorm12 ? "scormtype" : "scormType"), "sco"), new XAttribute("href", ResourceLookup.GetString(1228)),
                        files.Select(f => new XElement(cp + "file", new XAttribute("href", f.Href)))))));

            // GetTempFileName already creates an empty file, which File.Create truncates and
            // reuses; the file remains for the caller after return.
            zipPath = Path.GetTempFileName();
            using (ZipArchive zip = new ZipArchive(File.Create(zipPath), ZipArchiveMode.Create))
            {
                // The entry's stream is closed before the next entry is made, because a zip in
                // Create mode allows only one open entry at a time.
                using (Stream stream = zip.CreateEntry(ManifestName).Open())
                {
                    manifest.Save(stream);
                }
                foreach (var file in files)
                {
                    // Entry names are the same hrefs the manifest lists, subfolders included.
                    zip.CreateEntryFromFile(file.FullName, file.Href);
                }
            }
        }
    }
}
