// Stand-in for DevComponents DotNetBar (DevComponents.Editors.IntegerInput): a text box holding a whole number.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    /// <summary>
    /// Value is kept within MinValue..MaxValue (checked at EndInit while initializing). Typing digits updates
    /// Value (ValueChanged) as the text changes; leaving the box shows the clamped value. Up/Down step it.
    /// Cut, Copy and Paste come from TextBox.
    /// </summary>
    public class IntegerInput : TextBox, ISupportInitialize
    {
        int value, min = int.MinValue, max = int.MaxValue;
        bool initializing;

        public IntegerInput()
        {
            Text = "0";
            BackgroundStyle = new ElementStyle();
            ButtonFreeText = new InputButtonSettings();
        }

        public event EventHandler ValueChanged;

        public int Value { get { return value; } set { SetValue(value, true); } }
        public int MinValue { get { return min; } set { min = value; SetValue(this.value, true); } }
        public int MaxValue { get { return max; } set { max = value; SetValue(this.value, true); } }

        // Designer-only settings.
        public bool AllowEmptyState { get; set; }
        public bool AutoOverwrite { get; set; }
        /// <summary>
        /// ShowUpDown is only stored in this stub and draws no buttons; DotNetBar's IntegerInput
        /// shows up/down spin buttons when it is set. Here only the Up and Down keys step the
        /// value.
        /// </summary>
        public bool ShowUpDown { get; set; }
        public ElementStyle BackgroundStyle { get; private set; }
        public InputButtonSettings ButtonFreeText { get; private set; }

        void SetValue(int v, bool showText)
        {
            if (!initializing) v = Math.Min(Math.Max(v, min), max);
            bool changed = v != value;
            value = v;
            if (showText) Text = v.ToString();
            if (changed && ValueChanged != null) ValueChanged(this, EventArgs.Empty);
        }

        void ISupportInitialize.BeginInit() { initializing = true; }
        void ISupportInitialize.EndInit() { initializing = false; SetValue(value, true); }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            int v;
            if (int.TryParse(Text, out v)) SetValue(v, false);
        }

        protected override void OnLeave(EventArgs e)
        {
            Text = value.ToString();
            base.OnLeave(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-') e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up && value < max) { Value = value + 1; e.Handled = true; }
            else if (e.KeyCode == Keys.Down && value > min) { Value = value - 1; e.Handled = true; }
            base.OnKeyDown(e);
        }
    }
}
