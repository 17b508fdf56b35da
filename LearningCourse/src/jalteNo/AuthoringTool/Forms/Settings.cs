namespace jalteNo.AuthoringTool.Forms
{
    using System.Configuration;
    using System.Drawing;
    using DevComponents.DotNetBar.Rendering;

    /// <summary>
    /// The user's window settings, kept between runs, and the licence request address from the
    /// application's config file ({0} site, {1} key, {2} machine label).
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>Transparent means no base colour was chosen.</summary>
        [UserScopedSetting, DefaultSettingValue("Transparent")]
        public Color BaseColor
        {
            get { return (Color)this["BaseColor"]; }
            set { this["BaseColor"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("Blue")]
        public eOffice2007ColorScheme ColorTable
        {
            get { return (eOffice2007ColorScheme)this["ColorTable"]; }
            set { this["ColorTable"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("220")]
        public int SplitterLocation
        {
            get { return (int)this["SplitterLocation"]; }
            set { this["SplitterLocation"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("200")]
        public int QuizTreeViewWidth
        {
            get { return (int)this["QuizTreeViewWidth"]; }
            set { this["QuizTreeViewWidth"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string LastOpenedCoursePath
        {
            get { return (string)this["LastOpenedCoursePath"]; }
            set { this["LastOpenedCoursePath"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("600, 450")]
        public Size MediaDialogSize
        {
            get { return (Size)this["MediaDialogSize"]; }
            set { this["MediaDialogSize"] = value; }
        }

        [ApplicationScopedSetting, DefaultSettingValue("http://reg.plimus.com/validateProductKey.jsp?site={0}&merchantProductKey={1}&hdd={2}")]
        public string LicenseRequestUrl
        {
            get { return (string)this["LicenseRequestUrl"]; }
        }

        /// <summary>
        /// Mono reads application settings from the entry program's config file only; the config
        /// file of the current application domain (the test assembly's under a test runner) wins.
        /// </summary>
        protected override void OnSettingsLoaded(object sender, SettingsLoadedEventArgs e)
        {
            base.OnSettingsLoaded(sender, e);
            ClientSettingsSection section = ConfigurationManager.GetSection("applicationSettings/" + GetType().FullName) as ClientSettingsSection;
            SettingElement url = section == null ? null : section.Settings.Get("LicenseRequestUrl");
            if (url != null)
                this["LicenseRequestUrl"] = url.Value.ValueXml.InnerText;
        }
    }
}
