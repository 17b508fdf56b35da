using System.Windows.Forms;

namespace LearningCourse.BaseControls.EditMenus
{
    internal static class ClipboardContextMenu
    {
        /// <summary>
        /// Gives a text box a context menu with Cut, Copy and Paste.
        /// </summary>
        internal static void AssignContextMenu(Control control)
        {
            TextBoxBase box = control as TextBoxBase;
            if (box == null) return;
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add("Cut", null, delegate { box.Cut(); });
            menu.Items.Add("Copy", null, delegate { box.Copy(); });
            menu.Items.Add("Paste", null, delegate { box.Paste(); });
            box.ContextMenuStrip = menu;
        }
    }
}
