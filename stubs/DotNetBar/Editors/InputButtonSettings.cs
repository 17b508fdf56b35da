// Stand-in for DevComponents DotNetBar (DevComponents.Editors.InputButtonSettings): settings of an input button.
using System;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    public class InputButtonSettings
    {
        string text = "";
        bool visible;

        public string Text { get { return text; } set { text = value ?? ""; OnChanged(); } }
        public bool Visible { get { return visible; } set { visible = value; OnChanged(); } }
        public eShortcut Shortcut { get; set; }

        /// <summary>Raised when Text or Visible changes, so the owning control can redraw its button.</summary>
        public event EventHandler Changed;

        void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }
}
