// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Controls.TextBoxX): a TextBox with a custom side button.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.Editors;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>While ButtonCustom.Visible, a side button shows ButtonCustom.Text and raises ButtonCustomClick. Value is Text.</summary>
    public class TextBoxX : TextBox
    {
        SideButton button;

        public TextBoxX()
        {
            ButtonCustom = new InputButtonSettings();
            ButtonCustom.Changed += delegate { UpdateButton(); };
            Border = new ElementStyle();
        }

        public event EventHandler ButtonCustomClick;
        public event EventHandler ValueChanged;

        public InputButtonSettings ButtonCustom { get; private set; }
        /// <summary>
        /// Border is kept but never read in this stub, so its settings change nothing, whereas
        /// DotNetBar's TextBoxX draws its border from this style.
        /// </summary>
        public ElementStyle Border { get; private set; }
        public string Value { get { return Text; } set { Text = value; } }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EventHandler h = ValueChanged;
            if (h != null) h(this, e);
        }

        protected virtual void OnButtonCustomClick(EventArgs e)
        {
            EventHandler h = ButtonCustomClick;
            if (h != null) h(this, e);
        }

        void UpdateButton()
        {
            if (button == null)
            {
                if (!ButtonCustom.Visible) return;
                button = new SideButton { Dock = DockStyle.Right, Cursor = Cursors.Default };
                button.Click += delegate { OnButtonCustomClick(EventArgs.Empty); };
                Controls.Add(button);
            }
            button.Text = ButtonCustom.Text;
            button.Width = Math.Max(20, TextRenderer.MeasureText(ButtonCustom.Text, Font).Width + 10);
            button.Visible = ButtonCustom.Visible;
            button.Invalidate();
        }

        /// <summary>Painted here: a WinForms Button as small as a text box line shows no text under Mono.</summary>
        sealed class SideButton : Control
        {
            public SideButton() { SetStyle(ControlStyles.Selectable, false); }

            protected override void OnPaint(PaintEventArgs e)
            {
                ControlPaint.DrawButton(e.Graphics, ClientRectangle, ButtonState.Normal);
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
