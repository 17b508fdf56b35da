using System.Windows.Forms;

namespace LearningCourse.Controls
{
    /// <summary>
    /// Base of the dialogs.
    /// </summary>
    public class FormBase : Form
    {
        private bool closeEnabled = true;

        /// <summary>
        /// While false, closing by the close box or Alt+F4 is cancelled.
        /// </summary>
        public bool CloseEnabled
        {
            get { return closeEnabled; }
            set { closeEnabled = value; }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!closeEnabled && e.CloseReason == CloseReason.UserClosing)
                e.Cancel = true;
            base.OnFormClosing(e);
        }
    }
}
