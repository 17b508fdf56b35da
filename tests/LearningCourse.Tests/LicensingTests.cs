using System;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using AboutDialogs;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using jalteNo.AuthoringTool.DataLayer;
using jalteNo.AuthoringTool.Forms;
using jalteNo.AuthoringTool.Resources;
using Licensing;
using Xunit;

namespace LearningCourse.Tests
{
    /// <summary>
    /// The licence dialog, the trial and its limits. Every test runs in the trial: none stores a key,
    /// answers for the licence server or moves the first start.
    /// </summary>
    public class LicensingTests
    {
        private const string FullKey = "ABCD-1234-EFGH";

        /// <summary>The main window opens disabled behind the licence dialog; trial + OK enables it.</summary>
        [Fact]
        public void TrialAndOkEnableTheMainWindow()
        {
            Assert.False(LicenseChecker.IsLicenseKeyValid());
            string trialText = null;
            bool trialOffered = false;
            using (MainForm form = new MainForm())
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    FrmLicense dialog = Application.OpenForms.OfType<FrmLicense>().FirstOrDefault(f => f.Visible);
                    if (dialog == null) return;
                    timer.Stop();
                    CheckBoxX trial = Get<CheckBoxX>(dialog, "_rbLicenseTrial");
                    trialOffered = trial.Enabled && trial.Checked;
                    trialText = trial.Text;
                    Get<ButtonX>(dialog, "ButtonOk").PerformClick();
                };
                Assert.False(form.Enabled);
                timer.Start();
                form.Show();
                for (int i = 0; i < 100 && !form.Enabled; i++)
                    Application.DoEvents();
                Assert.True(form.Enabled);
            }
            Assert.True(trialOffered);
            Assert.Equal(string.Format("Continue using the &trial version (expires in: {0} days).", LicenseChecker.RemainingTrialDays()), trialText);
        }

        /// <summary>The program started as Main starts it ends its loop when the licence dialog closes without OK.</summary>
        [Fact]
        public void ClosingTheLicenceDialogWithoutOkEndsTheProgram()
        {
            System.Threading.Thread program = new System.Threading.Thread(delegate ()
            {
                Timer timer = new Timer { Interval = 50 };
                timer.Tick += delegate
                {
                    FrmLicense dialog = Application.OpenForms.OfType<FrmLicense>().FirstOrDefault(f => f.Visible);
                    if (dialog == null) return;
                    timer.Stop();
                    dialog.Close();
                };
                timer.Start();
                typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
            }) { IsBackground = true };
            program.SetApartmentState(System.Threading.ApartmentState.STA);
            program.Start();
            Assert.True(program.Join(20000));
        }

        /// <summary>A full key goes to the licence server, whose refusal gives the invalid-key message and stores nothing.</summary>
        [Fact]
        public void RefusedKeyGivesInvalidKeyMessage()
        {
            int port = new Uri(string.Format(Settings.Default.LicenseRequestUrl, "s", "k", "h")).Port;
            HttpListener server = LicenseServer.Server.Start(port);
            try
            {
                Assert.Equal(new[] { StringResources.InvalidLicenseKey }, Register(FullKey));
            }
            finally
            {
                server.Close();
            }
            Assert.False(LicenseChecker.IsLicenseKeyValid());
        }

        /// <summary>
        /// With no server listening at the configured address, a full key gives "could not connect",
        /// while a key that does not fill the mask gives the invalid-key message, as it sends no request.
        /// </summary>
        [Fact]
        public void UnreachableServerAndShortKey()
        {
            Assert.Equal(new[] { StringResources.LicenseKeyCouldNotConnectToServer }, Register(FullKey));
            Assert.Equal(new[] { StringResources.InvalidLicenseKey }, Register("ABCD-12"));
            Assert.False(LicenseChecker.IsLicenseKeyValid());
        }

        /// <summary>In the trial, an eleventh page is taken back with its message.</summary>
        [Fact]
        public void EleventhPageIsTakenBackInTheTrial()
        {
            using (MainForm form = TestCourse.Open(TestCourse.Create()))
            {
                Node course = TestCourse.Field<Node>(form, "nodeCourse");
                TestCourse.Field<AdvTree>(form, "tvCourse").SelectedNode = course;
                for (int i = 0; i < 10; i++)
                    Assert.Empty(TestCourse.Messages(() => TestCourse.Call(form, "cmdNewPage_Executed", null, EventArgs.Empty)));
                Assert.Equal(new[] { string.Format(StringResources.MaxPagesInTrialModeMsg, 10) },
                    TestCourse.Messages(() => TestCourse.Call(form, "cmdNewPage_Executed", null, EventArgs.Empty)));
                Assert.Equal(10, course.Nodes.Count);
            }
        }

        /// <summary>About shows the trial's days left.</summary>
        [Fact]
        public void AboutShowsTheDaysLeft()
        {
            using (AboutForm about = new AboutForm())
            {
                about.Show();
                LabelX label = Get<LabelX>(about, "labelUnlimited");
                Assert.True(label.Visible);
                Assert.Equal(string.Format(StringResources.TrialVersion, LicenseChecker.RemainingTrialDays()), label.Text);
            }
        }

        /// <summary>The first start is recorded once in the per-machine store and read back from it.</summary>
        [Fact]
        public void FirstStartIsRecordedOnce()
        {
            Assert.False(LicenseChecker.IsTrialExpired());
            DateTime firstStart = IsolatedStorageSettings.Default.FirstStart;
            Assert.InRange(firstStart, DateTime.Today.AddDays(-29), DateTime.Today);
            typeof(IsolatedStorageSettings).GetField("defaultIsolatedStorageSettings", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            Assert.Equal(firstStart, IsolatedStorageSettings.Default.FirstStart);
            LicenseChecker.RemainingTrialDays();
            Assert.Equal(firstStart, IsolatedStorageSettings.Default.FirstStart);
        }

        /// <summary>The trial lasts 30 days from the first start; a clock set back before it counts as expired.</summary>
        [Fact]
        public void TrialLastsThirtyDays()
        {
            Assert.Equal(30, LicenseChecker.RemainingTrialDays(DateTime.Today));
            Assert.Equal(1, LicenseChecker.RemainingTrialDays(DateTime.Today.AddDays(-29)));
            Assert.Equal(0, LicenseChecker.RemainingTrialDays(DateTime.Today.AddDays(-30)));
            Assert.Equal(0, LicenseChecker.RemainingTrialDays(DateTime.Today.AddDays(-400)));
            Assert.Equal(0, LicenseChecker.RemainingTrialDays(DateTime.Today.AddDays(1)));
        }

        /// <summary>Chooses the licence key in the dialog, types the key and presses OK; returns the messages shown.</summary>
        private static string[] Register(string key)
        {
            using (FrmLicense dialog = new FrmLicense())
            {
                Get<CheckBoxX>(dialog, "_rbLicenseFile").Checked = true;
                Get<MaskedTextBoxAdv>(dialog, "_txtLicense").Text = key;
                string[] messages = TestCourse.Messages(() => dialog.GetType().GetMethod("ButtonOk_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty })).ToArray();
                Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
                return messages;
            }
        }

        private static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }
    }
}
