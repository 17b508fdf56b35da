using System.Windows.Forms;

namespace LearningCourse.BaseControls.EditMenus
{
    internal static class ClipboardContextMenu
    {
        /// <summary>
        /// Gives a text box a context menu with Cut, Copy and Paste. It is a ContextMenu, which
        /// also replaces the text box's own menu under Mono (a ContextMenuStrip would not show).
        /// </summary>
        internal static void AssignContextMenu(Control control)
        {
            TextBoxBase box = control as TextBoxBase;
            if (box == null) return;
            box.ContextMenu = new ContextMenu(new MenuItem[]
            {
                new MenuItem("Cut", delegate { box.Cut(); }),
                new MenuItem("Copy", delegate { box.Copy(); }),
                new MenuItem("Paste", delegate { box.Paste(); })
            });
        }
    }
}
