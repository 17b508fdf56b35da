// Stand-in for DevComponents DotNetBar: bars, ribbon, context menus, tooltips and splitter, built on ToolStrip and Control.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Rendering;

namespace DevComponents.DotNetBar
{
    /// <summary>A bar (e.g. a status bar) showing its Items on a ToolStrip.</summary>
    public class Bar : Control, ISupportInitialize, IItemHost
    {
        readonly ToolStrip strip = new ToolStrip();

        public Bar()
        {
            Items = new SubItemsCollection(Rebuild);
            strip.GripStyle = ToolStripGripStyle.Hidden;
            strip.Dock = DockStyle.Fill;
            strip.AutoSize = false;
            Controls.Add(strip);
            ShortcutFilter.Register(this);
        }

        public SubItemsCollection Items { get; private set; }
        public eBarType BarType { get; set; }
        public bool Stretch { get; set; }
        public eDotNetBarStyle Style { get; set; }
        IEnumerable<BaseItem> IItemHost.HostedItems { get { return Items; } }

        void Rebuild()
        {
            ItemViews.Clear(strip.Items);
            ItemViews.Fill(strip.Items, Items, false);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Holds context menus; hidden itself. SetContextMenuEx pops a menu's SubItems up on right-click.</summary>
    public class ContextMenuBar : Bar
    {
        readonly Dictionary<Control, BaseItem> menus = new Dictionary<Control, BaseItem>();

        public ContextMenuBar() { Visible = false; }

        public eDockSide DockSide { get; set; }

        public void SetContextMenuEx(Control control, BaseItem menu)
        {
            if (!menus.ContainsKey(control)) control.MouseUp += OnControlMouseUp;
            menus[control] = menu;
        }

        void OnControlMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right) ShowMenu((Control)sender, e.Location);
        }

        /// <summary>Raises the menu's PopupOpen; unless cancelled, shows its SubItems at the point.</summary>
        internal void ShowMenu(Control control, Point location)
        {
            BaseItem menu;
            if (!menus.TryGetValue(control, out menu) || menu == null) return;
            ButtonItem button = menu as ButtonItem;
            if (button != null && !button.RaisePopupOpen()) return;
            ContextMenuStrip strip = new ContextMenuStrip();
            ItemViews.Fill(strip.Items, menu.SubItems, true);
            strip.Closed += delegate { control.BeginInvoke((MethodInvoker)delegate { ItemViews.Clear(strip.Items); strip.Dispose(); }); };
            strip.Show(control, location);
        }
    }

    /// <summary>The ribbon: a ToolStrip with the quick-access items and the tab headers, over the selected tab's panel.</summary>
    public class RibbonControl : Control, IItemHost
    {
        readonly ToolStrip strip = new ToolStrip();

        public RibbonControl()
        {
            Items = new SubItemsCollection(Rebuild);
            QuickToolbarItems = new SubItemsCollection(Rebuild);
            BackgroundStyle = new ElementStyle();
            strip.GripStyle = ToolStripGripStyle.Hidden;
            strip.Dock = DockStyle.None;
            Controls.Add(strip);
            ShortcutFilter.Register(this);
            GlobalManager.ColorTableChanged += OnColorTableChanged;
            OnColorTableChanged(null, EventArgs.Empty);
        }

        public SubItemsCollection Items { get; private set; }
        public SubItemsCollection QuickToolbarItems { get; private set; }
        public ElementStyle BackgroundStyle { get; private set; }
        /// <summary>
        /// CanCustomize, CaptionVisible, KeyTipsFont and TabGroupHeight are only stored in this
        /// stub: no customize menu, caption or key tips are shown, whereas DotNetBar's ribbon
        /// offers quick-access customization, can draw the form caption and shows key tips when Alt
        /// is pressed.
        /// </summary>
        public bool CanCustomize { get; set; }
        public bool CaptionVisible { get; set; }
        public Font KeyTipsFont { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public int TabGroupHeight { get; set; }

        /// <summary>Sets the renderer's colour scheme (its InitialColorScheme and colours).</summary>
        public eOffice2007ColorScheme Office2007ColorTable
        {
            get { return ((Office2007Renderer)GlobalManager.Renderer).ColorTable.InitialColorScheme; }
            set { ((Office2007Renderer)GlobalManager.Renderer).ColorTable.Apply(value, Color.Empty); }
        }

        IEnumerable<BaseItem> IItemHost.HostedItems { get { return QuickToolbarItems.Concat(Items); } }

        void OnColorTableChanged(object sender, EventArgs e)
        {
            Office2007Renderer r = GlobalManager.Renderer as Office2007Renderer;
            if (r != null) BackColor = strip.BackColor = r.ColorTable.Form.BackColor;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) GlobalManager.ColorTableChanged -= OnColorTableChanged;
            base.Dispose(disposing);
        }

        void Rebuild()
        {
            ItemViews.Clear(strip.Items);
            ItemViews.Fill(strip.Items, QuickToolbarItems, false);
            if (strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
            List<ToolStripItem> right = null;
            foreach (BaseItem item in Items)
            {
                RibbonTabItem tab = item as RibbonTabItem;
                if (tab != null) tab.Ribbon = this;
                int first = strip.Items.Count;
                ItemViews.Fill(strip.Items, new[] { item }, false);
                if (right != null)
                    for (int i = first; i < strip.Items.Count; i++) right.Add(strip.Items[i]);
                LabelItem label = item as LabelItem;
                if (label != null && label.Stretch && right == null) right = new List<ToolStripItem>();
            }
            if (right != null)
            {
                // Right-aligned items are laid out from the right edge, so they go in reversed.
                foreach (ToolStripItem v in right) strip.Items.Remove(v);
                for (int i = right.Count - 1; i >= 0; i--) { right[i].Alignment = ToolStripItemAlignment.Right; strip.Items.Add(right[i]); }
            }
            ShowPanels();
            PerformLayout();
        }

        IEnumerable<RibbonTabItem> Tabs { get { return Items.OfType<RibbonTabItem>(); } }

        internal void SelectTab(RibbonTabItem tab)
        {
            foreach (RibbonTabItem t in Tabs.ToList()) t.Checked = t == tab;
        }

        /// <summary>Shows the panel of the checked (else the first) tab; with no tabs, every panel.</summary>
        internal void ShowPanels()
        {
            RibbonTabItem selected = Tabs.FirstOrDefault(t => t.Checked) ?? Tabs.FirstOrDefault();
            foreach (Control c in Controls)
                if (c is RibbonPanel) c.Visible = selected == null || selected.Panel == c;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is RibbonPanel) ShowPanels();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            int h = strip.PreferredSize.Height;
            strip.SetBounds(0, 0, Width, h);
            foreach (Control c in Controls)
                if (c != strip) c.SetBounds(0, h, Width, Math.Max(0, Height - h - Padding.Bottom));
        }
    }

    /// <summary>A ribbon page: lays its RibbonBars out left to right, each as wide as its items need.</summary>
    public class RibbonPanel : Panel
    {
        public RibbonPanel()
        {
            Style = new ElementStyle();
            StyleMouseDown = new ElementStyle();
            StyleMouseOver = new ElementStyle();
        }

        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ElementStyle Style { get; private set; }
        public ElementStyle StyleMouseDown { get; private set; }
        public ElementStyle StyleMouseOver { get; private set; }

        // The left edge each bar was given from outside; bars are laid out in that order.
        readonly Dictionary<Control, int> givenLeft = new Dictionary<Control, int>();
        bool layingOut;

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            givenLeft[e.Control] = e.Control.Left;
            e.Control.LocationChanged += delegate (object s, EventArgs a) { if (!layingOut) givenLeft[(Control)s] = ((Control)s).Left; };
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            givenLeft.Remove(e.Control);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            int x = Padding.Left;
            layingOut = true;
            try
            {
                foreach (Control c in Controls.Cast<Control>().OrderBy(c => givenLeft.ContainsKey(c) ? givenLeft[c] : c.Left).ToList())
                {
                    int w = c is RibbonBar ? c.GetPreferredSize(Size.Empty).Width : c.Width;
                    c.SetBounds(x, Padding.Top, w, Math.Max(0, Height - Padding.Vertical));
                    x += w + 2;
                }
            }
            finally { layingOut = false; }
        }
    }

    /// <summary>A group on a ribbon page: its Items as buttons, its Text as the caption below.</summary>
    public class RibbonBar : Control, IItemHost
    {
        readonly ToolStrip strip = new ToolStrip();

        public RibbonBar()
        {
            Items = new SubItemsCollection(Rebuild);
            BackgroundStyle = new ElementStyle();
            BackgroundMouseOverStyle = new ElementStyle();
            TitleStyle = new ElementStyle();
            TitleStyleMouseOver = new ElementStyle();
            strip.GripStyle = ToolStripGripStyle.Hidden;
            strip.Dock = DockStyle.None;
            strip.CanOverflow = false;
            strip.BackColor = Color.Transparent;
            strip.Location = new Point(1, 1);
            strip.SizeChanged += delegate { if (Parent != null) Parent.PerformLayout(); };
            Controls.Add(strip);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            ShortcutFilter.Register(this);
        }

        public SubItemsCollection Items { get; private set; }
        /// <summary>
        /// AutoOverflowEnabled is only stored here and the strip never overflows, whereas
        /// DotNetBar's RibbonBar collapses into a single overflow button when the ribbon is too
        /// narrow for it.
        /// </summary>
        public bool AutoOverflowEnabled { get; set; }
        public ElementStyle BackgroundMouseOverStyle { get; private set; }
        public ElementStyle BackgroundStyle { get; private set; }
        public bool ContainerControlProcessDialogKey { get; set; }
        public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }
        public eVerticalItemsAlignment VerticalItemAlignment { get; set; }
        public string LicenseKey { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public ElementStyle TitleStyle { get; private set; }
        public ElementStyle TitleStyleMouseOver { get; private set; }
        IEnumerable<BaseItem> IItemHost.HostedItems { get { return Items; } }

        void Rebuild()
        {
            ItemViews.Clear(strip.Items);
            ItemViews.Fill(strip.Items, Items, false);
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            int caption = TextRenderer.MeasureText(Text ?? "", Font).Width + 8;
            return new Size(Math.Max(strip.PreferredSize.Width + 2, caption), Height);
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); if (Parent != null) Parent.PerformLayout(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int h = Font.Height + 4;
            Rectangle caption = new Rectangle(0, Height - h, Width - 1, h - 1);
            TextRenderer.DrawText(e.Graphics, Text, Font, caption, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }

    /// <summary>Base form of the main window; a plain Form.</summary>
    public class Office2007RibbonForm : Form
    {
        /// <summary>
        /// Mono leaves the window of a form run by Application.Run disabled when the form was created disabled
        /// and is enabled later (it then ignores the mouse); its window is enabled here as well. No-op on .NET.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Type xplatUI = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI");
            if (xplatUI == null || !IsHandleCreated) return;
            System.Reflection.MethodInfo enable = xplatUI.GetMethod("EnableWindow", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
            if (enable != null) enable.Invoke(null, new object[] { Handle, Enabled });
        }
    }

    public static class RibbonPredefinedColorSchemes
    {
        /// <summary>Sets the renderer's scheme (InitialColorScheme) and, unless baseColor is empty or transparent, tints it with baseColor.</summary>
        public static void ChangeOffice2007ColorTable(Control parentForm, eOffice2007ColorScheme scheme, Color baseColor)
        {
            ((Office2007Renderer)GlobalManager.Renderer).ColorTable.Apply(scheme, baseColor);
            if (parentForm != null) parentForm.Invalidate(true);
        }
    }

    public class SuperTooltipInfo
    {
        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color)
        {
            HeaderText = headerText;
            FooterText = footerText;
            BodyText = bodyText;
            BodyImage = bodyImage;
            FooterImage = footerImage;
            Color = color;
        }

        public string HeaderText { get; set; }
        public string FooterText { get; set; }
        public string BodyText { get; set; }
        public Image BodyImage { get; set; }
        public Image FooterImage { get; set; }
        public eTooltipColor Color { get; set; }

        /// <summary>
        /// Only the header, body and footer texts are kept, one per line, with empty ones skipped
        /// and repeated ones shown once; the images and Color are dropped, whereas DotNetBar's
        /// SuperTooltip draws them.
        /// </summary>
        internal string PlainText
        {
            get { return string.Join(Environment.NewLine, new[] { HeaderText, BodyText, FooterText }.Where(s => !string.IsNullOrEmpty(s)).Distinct()); }
        }
    }

    /// <summary>Shows the tooltip text plainly: as an item's Tooltip, or a ToolTip on a control.</summary>
    public class SuperTooltip : Component
    {
        readonly ToolTip toolTip = new ToolTip();

        public string LicenseKey { get; set; }

        public void SetSuperTooltip(object item, SuperTooltipInfo info)
        {
            string text = info != null ? info.PlainText : null;
            BaseItem b = item as BaseItem;
            if (b != null) b.Tooltip = text;
            Control c = item as Control;
            if (c != null) toolTip.SetToolTip(c, text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A Splitter; the colour and style members are appearance only.</summary>
    public class ExpandableSplitter : Splitter
    {
        public Color BackColor2 { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        /// <summary>
        /// Expandable is only stored in this stub and clicking the splitter collapses nothing,
        /// whereas DotNetBar's ExpandableSplitter collapses and expands its control when clicked.
        /// </summary>
        public bool Expandable { get; set; }
        public Color ExpandFillColor { get; set; }
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        public Color ExpandLineColor { get; set; }
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public Color GripDarkColor { get; set; }
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        public Color GripLightColor { get; set; }
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        public Color HotBackColor { get; set; }
        public Color HotBackColor2 { get; set; }
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        public Color HotExpandFillColor { get; set; }
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        public Color HotExpandLineColor { get; set; }
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        public Color HotGripDarkColor { get; set; }
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        public Color HotGripLightColor { get; set; }
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }
        public eSplitterStyle Style { get; set; }
    }
}
