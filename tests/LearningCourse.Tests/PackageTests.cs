/*
 * Packages the open course into SCORM zips through FrmPackage and checks what it writes. The first
 * test adds a page, sets the language description, and lists the SCO folder. It then presses OK
 * with two variants chosen and pumps messages until the dialog reports OK. Each zip is opened, and
 * its imsmanifest.xml is checked for schema version, title, description and file list against that
 * folder. The second test presses OK with nothing chosen and expects only a warning. Both press OK
 * through Click, which calls the dialog's private handler.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using DevComponents.AdvTree;
using jalteNo.AuthoringTool.DataLayer;
using jalteNo.AuthoringTool.Forms;
using jalteNo.AuthoringTool.Resources;
using LearningCourse.Controls;
using Xunit;

namespace LearningCourse.Tests
{
    /// <summary>Packaging the open course as SCORM zips.</summary>
    public class PackageTests
    {
        /// <summary>Two variants chosen: both zips are written, each with its variant's manifest and the course's files.</summary>
        [Fact]
        public void ChosenVariantsAreWrittenWithManifestAndFiles()
        {
            using (MainForm form = TestCourse.Open(TestCourse.Create()))
            {
                TestCourse.Field<AdvTree>(form, "tvCourse").SelectedNode = TestCourse.Field<Node>(form, "nodeCourse");
                // A new page is added so the SCO folder holds course files to compare against the
                // manifest.
                TestCourse.Call(form, "cmdNewPage_Executed", null, EventArgs.Empty);
                Language language = TestCourse.Field<UsrCtrlCourseInfo>(form, "courseInfo").Language;
                language.Description = "What the course teaches";
                // Paths are made relative by cutting the folder prefix and one separator, matching
                // the form of the manifest's href values and zip entry names.
                string[] files = Directory.GetFiles(Globals.ScoFolderPath, "*", SearchOption.AllDirectories)
                    .Select(f => f.Substring(Globals.ScoFolderPath.Length + 1)).ToArray();
                Assert.NotEmpty(files);

                using (FrmPackage dialog = new FrmPackage(language) { CreateSCORM12Package = true, CreateSCORM2004ThirdEditionPackage = true })
                {
                    // The current context is saved and a Windows Forms context is set for the
                    // click, then restored in finally, so the thread is left as it was found.
                    SynchronizationContext context = SynchronizationContext.Current;
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    try
                    {
                        Assert.Empty(TestCourse.Messages(() =>
                        {
                            Click(dialog);
                            // The loop waits up to 400 rounds of 25 ms, about ten seconds, pumping
                            // messages until the dialog reports OK.
                            for (int i = 0; i < 400 && dialog.DialogResult != DialogResult.OK; i++)
                            {
                                Application.DoEvents();
                                Thread.Sleep(25);
                            }
                        }));
                    }
                    finally
                    {
                        SynchronizationContext.SetSynchronizationContext(context);
                    }
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                }

                // The first-edition variant was not chosen, so its zip must not exist.
                Assert.False(File.Exists(Globals.SCORM2004FirstEditionZipFilePath));
                foreach (string[] variant in new[] { new[] { Globals.SCORM12ZipFilePath, "1.2" }, new[] { Globals.SCORM2004ThirdEditionZipFilePath, "2004 3rd Edition" } })
                {
                    string zipPath = variant[0];
                    using (ZipArchive zip = ZipFile.OpenRead(zipPath))
                    {
                        XDocument manifest;
                        using (Stream stream = zip.GetEntry("imsmanifest.xml").Open())
                            manifest = XDocument.Load(stream);
                        // Elements are matched by LocalName, so the manifest's namespaces do not
                        // affect the lookups.
                        Assert.Equal(variant[1], manifest.Descendants().First(e => e.Name.LocalName == "schemaversion").Value);
                        XElement organization = manifest.Descendants().First(e => e.Name.LocalName == "organization");
                        Assert.Equal(language.Title, organization.Elements().First(e => e.Name.LocalName == "title").Value);
                        Assert.Equal(language.Description, organization.Descendants().First(e => e.Name.LocalName == "description").Value);
                        // Every file in the SCO folder is listed once as a file href, in any
                        // order.
                        Assert.Equal(files.OrderBy(f => f), manifest.Descendants().Where(e => e.Name.LocalName == "file").Select(e => e.Attribute("href").Value).OrderBy(f => f));
                        // The zip holds exactly those files plus imsmanifest.xml, nothing more.
                        Assert.Equal(files.Concat(new[] { "imsmanifest.xml" }).OrderBy(f => f), zip.Entries.Select(e => e.FullName).OrderBy(f => f));
                    }
                }
            }
        }

        /// <summary>With no variant chosen, OK shows the warning and starts nothing.</summary>
        [Fact]
        public void NoVariantChosenWarns()
        {
            using (FrmPackage dialog = new FrmPackage(new Language()))
            {
                Assert.Equal(new[] { StringResources.PleaseSelectChecks }, TestCourse.Messages(() => Click(dialog)));
                // The dialog can still be closed after the warning.
                Assert.True(dialog.CloseEnabled);
            }
        }

        /// <summary>
        /// The private OK handler is called with a null sender, the same call a click on OK makes.
        /// </summary>
        private static void Click(FrmPackage dialog)
        {
            typeof(FrmPackage).GetMethod("btnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
        }
    }
}
