using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using jalteNo.AuthoringTool.DataLayer;
using jalteNo.AuthoringTool.DataLayer.Pages;

namespace NativeHelpers
{
    static class NativeWindowHelper
    {
        // WinForms answers the two lookups (user32.dll is absent under Mono): the active window is
        // the open form holding the focus (Form.ActiveForm stays null without a window manager, as
        // under Xvfb), and the focused control is found by following ActiveControl down from it
        // through the nested containers.
        static IntPtr GetActiveWindow()
        {
            foreach (Form form in Application.OpenForms)
                if (form.ContainsFocus) return form.Handle;
            return IntPtr.Zero;
        }

        static IntPtr GetFocus()
        {
            Control ctrl = Control.FromHandle(GetActiveWindow());
            while (ctrl is ContainerControl && ((ContainerControl)ctrl).ActiveControl != null)
                ctrl = ((ContainerControl)ctrl).ActiveControl;
            return ctrl == null ? IntPtr.Zero : ctrl.Handle;
        }

        /// <summary>
        /// Walks the whole subtree, giving each Page-tagged node its own clone with no HTML file
        /// name, so the originals keep theirs.
        /// </summary>
        internal static void ClonePageTagsWithoutFileName(DevComponents.AdvTree.Node node)
        {
            // Replace a page tag with a clone that has no HTML file name.
            if (node.Tag is Page)
            {
                Page page = node.Tag as Page;
                node.Tag = page.Clone();
                (node.Tag as Page).HtmlFileName = null;
            }

            // Repeat for all child nodes.
            foreach (DevComponents.AdvTree.Node child in node.Nodes)
                ClonePageTagsWithoutFileName(child);
        }

        /// <summary>
        /// Throws a NullReferenceException if the global renderer is not an Office2007Renderer.
        /// </summary>
        internal static Color GetFormBackColor() { return (DevComponents.DotNetBar.Rendering.GlobalManager.Renderer as DevComponents.DotNetBar.Rendering.Office2007Renderer).ColorTable.Form.BackColor; }

        /// <summary>
        /// Centres on the visible clip area: with a 200x100 clip and 60x14 text, drawing starts at
        /// (70, 43).
        /// </summary>
        internal static void DrawCenteredText(string text, Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Font f = new Font("Verdana", 8.25F, FontStyle.Regular,
                              GraphicsUnit.Point, ((byte)(0)));
            SizeF stringSize = g.MeasureString(text, f);
            PointF location = new PointF(g.VisibleClipBounds.Width / 2 - stringSize.Width / 2,
                                         g.VisibleClipBounds.Height / 2 - stringSize.Height / 2);
            Brush brush =
                new SolidBrush(
                    ((DevComponents.DotNetBar.Rendering.Office2007Renderer)DevComponents.DotNetBar.Rendering.GlobalManager.Renderer).
                        ColorTable.TabControl.Default.Text);

            g.DrawString(text, f, brush, location);
            brush.Dispose();
            f.Dispose();
        }

        /// <summary>
        /// Returns null when no window is active or the active window is not a control of this
        /// process.
        /// </summary>
        internal static Control GetActiveControl()
        {
            Control ctrl = null;
            var activeWindowHandle = GetActiveWindow();
            if (activeWindowHandle != IntPtr.Zero)
            {
                ctrl = Control.FromHandle(activeWindowHandle);
            }

            return ctrl;
        }

        /// <summary>
        /// FromChildHandle walks up from the focused handle to the nearest owning control, so a
        /// native child inside a control still resolves.
        /// </summary>
        internal static Control GetFocusedControl()
        {
            Control ctrl = null;
            var focusControlHandle = GetFocus();
            if (focusControlHandle != IntPtr.Zero)
            {
                ctrl = Control.FromChildHandle(focusControlHandle);
            }

            return ctrl;
        }

        // Validates an object, and returns IsValid flag, or shows an error message and returns.
        internal static bool ValidateObject(ObservableObject obj)
        {
            // A null object counts as valid.
            if (obj == null) return true;
            ValidationResult result = obj.Validate();
            if (!result.IsValid)
            {
                Common.MessageManager.MsgManager.Instance.Warning(result.ErrorContent.ToString());
                return false;
            }

            return true;
        }

        // Finds total number of child nodes recursivelly
        internal static void CountNodes(DevComponents.AdvTree.Node node, ref int total)
        {
            foreach (DevComponents.AdvTree.Node n in node.Nodes)
            {
                total++;
                CountNodes(n, ref total);
            }
        }
    }
}
