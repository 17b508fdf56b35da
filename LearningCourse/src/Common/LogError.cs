namespace Common
{
    using System;
    using System.Diagnostics;
    using System.IO;

    /// <summary>
    /// Error log: WriteLog goes to the trace listeners, WriteLogToFile appends to Error.log in
    /// the user's application data folder.
    /// </summary>
    public static class LogError
    {
        public static void WriteLog(string message)
        {
            Trace.WriteLine(message);
        }

        public static void WriteLogToFile(string message)
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LearningCourse");
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, "Error.log"), DateTime.Now.ToString("s") + " " + message + Environment.NewLine);
        }
    }
}
