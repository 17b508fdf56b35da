using System;
using System.Windows.Forms;

namespace LearningCourse
{
    static class Program
    {
        /// <summary>
        /// The main form opens disabled and shows the licence dialog itself once it is shown.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
