// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Controls): ComboBoxEx, MaskedTextBoxAdv and WarningBox.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A ComboBox that draws its own items when DrawMode is OwnerDrawFixed.</summary>
    public class ComboBoxEx : ComboBox
    {
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                Color fore = (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor;
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font ?? Font, e.Bounds, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    /// <summary>A MaskedTextBox.</summary>
    public class MaskedTextBoxAdv : MaskedTextBox
    {
        public MaskedTextBoxAdv() { BackgroundStyle = new ElementStyle(); }
        /// <summary>
        /// BackgroundStyle is kept but nothing in this stub reads it, so setting it changes no
        /// look, unlike DotNetBar, where it styles the control's background.
        /// </summary>
        public ElementStyle BackgroundStyle { get; private set; }
    }

    /// <summary>A notice strip: image, text and a close button raising CloseClick; hides itself AutoCloseTimeout seconds after it is shown (0: never).</summary>
    public class WarningBox : Control
    {
        readonly Button close = new Button();
        readonly Timer timer = new Timer();
        Image image;
        int autoCloseTimeout;

        public WarningBox()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            close.Text = "X";
            close.Dock = DockStyle.Right;
            close.Width = 24;
            close.TabStop = false;
            close.Click += delegate { EventHandler h = CloseClick; if (h != null) h(this, EventArgs.Empty); };
            Controls.Add(close);
            timer.Tick += delegate { timer.Stop(); Visible = false; };
        }

        public event EventHandler CloseClick;

        /// <summary>
        /// The flag is only stored: this stub shows no options button, whereas DotNetBar's
        /// WarningBox shows one when it is true.
        /// </summary>
        public bool OptionsButtonVisible { get; set; }
        public Image Image { get { return image; } set { image = value; Invalidate(); } }

        public int AutoCloseTimeout { get { return autoCloseTimeout; } set { autoCloseTimeout = value; RestartTimer(); } }

        void RestartTimer()
        {
            timer.Stop();
            if (autoCloseTimeout > 0 && Visible) { timer.Interval = autoCloseTimeout * 1000; timer.Start(); }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            RestartTimer();
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = Padding.Left + 4;
            if (image != null) { e.Graphics.DrawImage(image, x, (Height - 16) / 2, 16, 16); x += 20; }
            Rectangle r = new Rectangle(x, 0, Math.Max(0, close.Left - x), Height - Padding.Bottom);
            TextRenderer.DrawText(e.Graphics, Text, Font, r, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
