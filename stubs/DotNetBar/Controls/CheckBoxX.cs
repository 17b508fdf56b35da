// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Controls.CheckBoxX): a check box or radio button that executes a Command.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// After every change of Checked: CheckedChanged, then Command.Execute(this). In RadioButton style, checking
    /// a box first unchecks the other checked RadioButton-style boxes with the same Parent.
    /// </summary>
    public class CheckBoxX : CheckBox, ICommandSource, ICommandBound
    {
        Command command;
        eCheckBoxStyle style;

        public CheckBoxX()
        {
            AutoCheck = false;
            BackgroundStyle = new ElementStyle();
        }

        public eCheckBoxStyle CheckBoxStyle { get { return style; } set { style = value; Invalidate(); } }
        public object CheckValue { get; set; }
        public ElementStyle BackgroundStyle { get; private set; }
        public object CommandParameter { get; set; }

        public Command Command
        {
            get { return command; }
            set
            {
                if (command != null) command.Detach(this);
                command = value;
                if (value != null) value.Attach(this);
            }
        }

        void ICommandBound.ApplyCommandEnabled(bool value) { Enabled = value; }
        void ICommandBound.ApplyCommandText(string value) { Text = value; }

        /// <summary>A click toggles a check box; it only checks a radio button.</summary>
        protected override void OnClick(EventArgs e)
        {
            Checked = style == eCheckBoxStyle.RadioButton || !Checked;
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && style == eCheckBoxStyle.RadioButton && Parent != null)
                foreach (Control c in Parent.Controls)
                {
                    CheckBoxX other = c as CheckBoxX;
                    if (other != null && other != this && other.style == eCheckBoxStyle.RadioButton && other.Checked) other.Checked = false;
                }
            base.OnCheckedChanged(e);
            if (command != null) command.Execute(this);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Only the radio-button style is painted here, and the check-box style falls back to
            // the plain WinForms CheckBox look, whereas DotNetBar's CheckBoxX renders both styles
            // itself.
            if (style != eCheckBoxStyle.RadioButton) { base.OnPaint(e); return; }
            Color back = BackColor.A == 255 || Parent == null ? BackColor : Parent.BackColor;
            using (Brush b = new SolidBrush(back)) e.Graphics.FillRectangle(b, ClientRectangle);
            Rectangle glyph = new Rectangle(1, (Height - 13) / 2, 13, 13);
            ControlPaint.DrawRadioButton(e.Graphics, glyph, (Checked ? ButtonState.Checked : ButtonState.Normal) | (Enabled ? 0 : ButtonState.Inactive));
            Rectangle text = new Rectangle(18, 0, Width - 18, Height);
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak;
            TextRenderer.DrawText(e.Graphics, Text, Font, text, Enabled ? ForeColor : SystemColors.GrayText, flags);
            if (Focused && ShowFocusCues) ControlPaint.DrawFocusRectangle(e.Graphics, text);
        }
    }
}
