using System;
using System.Threading;
using System.Windows.Forms;
using LearningCourse.Common.MessageManager;

namespace LearningCourse
{
    static class Program
    {
        /// <summary>
        /// The main form opens disabled and shows the licence dialog itself once it is shown. An
        /// exception that escapes a window handler is reported, and the program goes on.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += delegate(object sender, ThreadExceptionEventArgs e)
            {
                MsgManager.Instance.Error(e.Exception.Message, e.Exception.ToString());
            };
            Application.Run(new MainForm());
        }
    }
}
