namespace jalteNo.AuthoringTool.Common
{
    using System;

    public static class AppUtils
    {
        /// <summary>
        /// The folder the program runs from (the exe's folder), where the help file and the
        /// course template lie.
        /// </summary>
        public static string ApplicationPath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }
    }
}
