using System.ComponentModel;
using System.Windows.Forms;

namespace LearningCourse.Controls
{
    /// <summary>
    /// Base of the page and question editors.
    /// </summary>
    public class UserControlBase : UserControl
    {
        /// <summary>
        /// Tells the main form that the content changed, which enables Save. Outside the main form,
        /// and for the notices of focus and visibility, which change nothing, it does nothing.
        /// </summary>
        protected void PropertyChanged(string name)
        {
            MainForm main = FindForm() as MainForm;
            if (main != null && name != "PageFocused" && name != "ShowNavigationButtons")
                main.PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }
}
