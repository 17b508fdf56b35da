namespace Licensing
{
    using System;
    using System.IO.IsolatedStorage;
    using System.Security.Cryptography;
    using System.Text;
    using jalteNo.AuthoringTool.DataLayer;

    /// <summary>
    /// Licence state: a key counts only once FrmLicense stored it after the licence server confirmed
    /// it; otherwise the program runs as a trial of <see cref="TrialDays"/> days from its first start.
    /// </summary>
    public static class LicenseChecker
    {
        private const int TrialDays = 30;

        public static bool IsLicenseKeyValid()
        {
            return !string.IsNullOrEmpty(IsolatedStorageSettings.Default.LicenseKey);
        }

        public static bool IsTrialExpired()
        {
            return RemainingTrialDays() <= 0;
        }

        /// <summary>
        /// The first call on a machine records today as the first start in the per-machine store;
        /// later calls count from that date.
        /// </summary>
        public static int RemainingTrialDays()
        {
            IsolatedStorageSettings settings = IsolatedStorageSettings.Default;
            if (settings.FirstStart == DateTime.MinValue)
            {
                settings.FirstStart = DateTime.Today;
                settings.Save();
                // A first start the store did not keep (it can't be written, as for a non-root user
                // under Mono) would begin the trial anew at every start: it counts as expired.
                if (!IsStored())
                    settings.FirstStart = DateTime.Today.AddDays(-TrialDays);
            }
            return RemainingTrialDays(settings.FirstStart);
        }

        /// <summary>
        /// Days left on a trial that started on <paramref name="firstStart"/>. A clock set back before
        /// the first start counts as expired.
        /// </summary>
        internal static int RemainingTrialDays(DateTime firstStart)
        {
            int used = (DateTime.Today - firstStart.Date).Days;
            return used < 0 ? 0 : Math.Max(0, TrialDays - used);
        }

        private static bool IsStored()
        {
            try
            {
                using (IsolatedStorageFile store = IsolatedStorageFile.GetStore(IsolatedStorageScope.Assembly | IsolatedStorageScope.Machine, null, null))
                    return store.GetFileNames("ATSettings.xml").Length > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Id of this machine sent to the licence server: a hash of the machine name.
        /// </summary>
        public static string GetProductLabel()
        {
            using (SHA1 sha = SHA1.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName.ToUpperInvariant()));
                return BitConverter.ToString(hash, 0, 8).Replace("-", string.Empty);
            }
        }
    }
}
