namespace Common.MessageManager
{
    using System;
    using DevComponents.DotNetBar;
    using jalteNo.AuthoringTool.Resources;

    /// <summary>
    /// Shows errors, warnings and information to the author in a message box. The details of an
    /// error are not shown; they go to the log.
    /// </summary>
    public class MsgManager
    {
        private static MsgManager instance;

        protected MsgManager() { }

        public static MsgManager Instance
        {
            get { return instance ?? (instance = new MsgManager()); }
        }

        public void Error(string message, string details)
        {
            if (!string.IsNullOrEmpty(details))
            {
                LogError.WriteLog(details);
                LogError.WriteLogToFile(details);
            }
            MessageBoxEx.Show(message, StringResources.ApplicationName + " - Error");
        }

        public void Error(Exception ex)
        {
            Error(ex.Message, ex.ToString());
        }

        public void Warning(string message)
        {
            MessageBoxEx.Show(message, StringResources.ApplicationName + " - Warning");
        }

        public void Info(string message)
        {
            MessageBoxEx.Show(message, StringResources.ApplicationName);
        }
    }
}
