// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Rendering): the global renderer and its colour table.
using System;
using System.Drawing;

namespace DevComponents.DotNetBar.Rendering
{
    public enum eOffice2007ColorScheme { Blue, Black, Silver, VistaGlass }

    public abstract class BaseRenderer { }

    public class Office2007Renderer : BaseRenderer
    {
        public Office2007Renderer() { ColorTable = new Office2007ColorTable(); }
        public Office2007ColorTable ColorTable { get; set; }
    }

    public static class GlobalManager
    {
        static BaseRenderer renderer = new Office2007Renderer();

        /// <summary>Always an Office2007Renderer unless replaced.</summary>
        public static BaseRenderer Renderer { get { return renderer; } set { renderer = value; RaiseColorTableChanged(); } }

        /// <summary>Raised when the renderer's colour scheme changes, so controls can take its colours.</summary>
        internal static event EventHandler ColorTableChanged;

        internal static void RaiseColorTableChanged()
        {
            EventHandler h = ColorTableChanged;
            if (h != null) h(null, EventArgs.Empty);
        }
    }

    public class Office2007ColorTable
    {
        public Office2007ColorTable()
        {
            Form = new Office2007FormColorTable();
            TabControl = new Office2007TabColorTable();
            Apply(eOffice2007ColorScheme.Blue, Color.Empty);
        }

        public Office2007FormColorTable Form { get; private set; }
        public Office2007TabColorTable TabControl { get; private set; }
        public eOffice2007ColorScheme InitialColorScheme { get; set; }

        /// <summary>Takes the scheme's colours; a base colour that is not empty or transparent tints the form colour.</summary>
        internal void Apply(eOffice2007ColorScheme scheme, Color baseColor)
        {
            InitialColorScheme = scheme;
            Color back;
            // Each scheme sets only the form back colour and the default tab text colour, while
            // DotNetBar's Office2007ColorTable carries colours for many more parts per scheme.
            switch (scheme)
            {
                case eOffice2007ColorScheme.Black: back = Color.FromArgb(165, 168, 173); break;
                case eOffice2007ColorScheme.Silver: back = Color.FromArgb(221, 224, 230); break;
                case eOffice2007ColorScheme.VistaGlass: back = Color.FromArgb(205, 221, 238); break;
                default: back = Color.FromArgb(191, 219, 255); break;
            }
            if (baseColor.A > 0)
                back = Color.FromArgb((baseColor.R + 2 * 255) / 3, (baseColor.G + 2 * 255) / 3, (baseColor.B + 2 * 255) / 3);
            Form.BackColor = back;
            TabControl.Default.Text = SystemColors.ControlText;
            GlobalManager.RaiseColorTableChanged();
        }
    }

    public class Office2007FormColorTable
    {
        public Color BackColor { get; set; }
    }

    public class Office2007TabColorTable
    {
        public Office2007TabColorTable() { Default = new Office2007TabItemStateColorTable(); }
        public Office2007TabItemStateColorTable Default { get; private set; }
    }

    public class Office2007TabItemStateColorTable
    {
        public Color Text { get; set; }
    }
}
