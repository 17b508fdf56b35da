// Stand-in for DevComponents DotNetBar: TabControl, its tab strip, tabs and tab panels.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class TabStripTabChangingEventArgs : EventArgs
    {
        public TabStripTabChangingEventArgs(TabItem oldTab, TabItem newTab) { OldTab = oldTab; NewTab = newTab; }
        public TabItem OldTab { get; private set; }
        public TabItem NewTab { get; private set; }
        public bool Cancel { get; set; }
    }

    public class TabItem : Component
    {
        string text = "";
        bool visible = true;
        Control attached;
        internal TabControl Owner;

        public TabItem() { }
        public TabItem(IContainer container) : this() { if (container != null) container.Add(this); }

        public string Name { get; set; }
        public object Tag { get; set; }
        public Image Image { get; set; }
        public string Text { get { return text; } set { text = value ?? ""; if (Owner != null) Owner.TabStrip.Invalidate(); } }
        /// <summary>Shown while this tab is selected, hidden otherwise.</summary>
        public Control AttachedControl { get { return attached; } set { attached = value; if (Owner != null) Owner.UpdatePanels(); } }

        /// <summary>Hiding the selected tab makes the owner select another visible tab.</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                if (Owner != null) Owner.OnTabVisibleChanged(this);
            }
        }
    }

    public class TabsCollection : Collection<TabItem>
    {
        readonly TabControl owner;
        internal TabsCollection(TabControl owner) { this.owner = owner; }

        protected override void InsertItem(int index, TabItem item)
        {
            base.InsertItem(index, item);
            item.Owner = owner;
            owner.OnTabAdded();
        }
    }

    /// <summary>Colours of the tab strip.</summary>
    public class TabColorScheme
    {
        Color background = SystemColors.Control, background2 = SystemColors.Control;
        readonly Control owner;
        internal TabColorScheme(Control owner) { this.owner = owner; }

        public Color TabBackground { get { return background; } set { background = value; owner.Invalidate(); } }
        /// <summary>
        /// TabBackground2 is stored and invalidates the strip, but OnPaint fills with TabBackground
        /// alone, whereas DotNetBar blends the two colours into a gradient.
        /// </summary>
        public Color TabBackground2 { get { return background2; } set { background2 = value; owner.Invalidate(); } }
    }

    /// <summary>Draws the headers of the visible tabs; a click selects a tab.</summary>
    public class TabStrip : Control
    {
        readonly TabControl owner;

        public delegate void SelectedTabChangingEventHandler(object sender, TabStripTabChangingEventArgs e);

        internal TabStrip(TabControl owner)
        {
            this.owner = owner;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        public bool AutoSelectAttachedControl { get; set; }

        Rectangle HeaderBounds(TabItem tab, Graphics g, ref int x)
        {
            Font font = tab == owner.SelectedTab && owner.SelectedTabFont != null ? owner.SelectedTabFont : Font;
            int w = TextRenderer.MeasureText(g, tab.Text, font).Width + 16 + (tab.Image != null ? 18 : 0);
            Rectangle r = new Rectangle(x, 3, w, Height - 3);
            x += w + 1;
            return r;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (Brush b = new SolidBrush(owner.ColorScheme.TabBackground)) e.Graphics.FillRectangle(b, ClientRectangle);
            int x = 2;
            foreach (TabItem tab in owner.Tabs.Where(t => t.Visible))
            {
                Rectangle r = HeaderBounds(tab, e.Graphics, ref x);
                bool selected = tab == owner.SelectedTab;
                e.Graphics.FillRectangle(selected ? Brushes.White : SystemBrushes.ControlLight, r);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height);
                Rectangle t = r;
                if (tab.Image != null) { e.Graphics.DrawImage(tab.Image, r.X + 4, r.Y + (r.Height - 16) / 2, 16, 16); t = new Rectangle(r.X + 18, r.Y, r.Width - 18, r.Height); }
                Font font = selected && owner.SelectedTabFont != null ? owner.SelectedTabFont : Font;
                TextRenderer.DrawText(e.Graphics, tab.Text, font, t, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            int x = 2;
            using (Graphics g = CreateGraphics())
                foreach (TabItem tab in owner.Tabs.Where(t => t.Visible).ToList())
                    if (HeaderBounds(tab, g, ref x).Contains(e.Location)) { owner.SelectedTab = tab; return; }
        }
    }

    /// <summary>
    /// Tabs over panels. SelectedTabChanging (cancellable, never with a null NewTab) is raised before every
    /// change of the selected tab, also when the selected tab is hidden and another visible one takes its place.
    /// </summary>
    public class TabControl : Control, ISupportInitialize
    {
        TabItem selected;
        int pendingIndex = -1;

        public TabControl()
        {
            TabStrip = new TabStrip(this);
            ColorScheme = new TabColorScheme(TabStrip);
            Tabs = new TabsCollection(this);
            Controls.Add(TabStrip);
        }

        public event TabStrip.SelectedTabChangingEventHandler SelectedTabChanging;

        public TabsCollection Tabs { get; private set; }
        public TabStrip TabStrip { get; private set; }
        public TabColorScheme ColorScheme { get; private set; }
        /// <summary>
        /// Stored only: the strip has no drag handling, so tabs keep their order, whereas DotNetBar
        /// lets the user drag tab headers into a new order when this is true.
        /// </summary>
        public bool CanReorderTabs { get; set; }
        public Font SelectedTabFont { get; set; }
        /// <summary>
        /// Style and TabLayoutType are stored but never read: OnPaint always draws the same plain
        /// headers sized to their text, whereas DotNetBar changes the look with Style and adds a
        /// navigation box for FixedWithNavigationBox.
        /// </summary>
        public eTabStripStyle Style { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }

        public TabItem SelectedTab { get { return selected; } set { Select(value); } }

        /// <summary>An index beyond the tabs present is kept and applied when that tab arrives.</summary>
        public int SelectedTabIndex
        {
            get { return selected != null ? Tabs.IndexOf(selected) : -1; }
            set
            {
                if (value >= 0 && value < Tabs.Count) { pendingIndex = -1; Select(Tabs[value]); }
                else pendingIndex = value;
            }
        }

        bool Select(TabItem tab)
        {
            if (tab == selected || tab == null) return tab == selected;
            TabStripTabChangingEventArgs e = new TabStripTabChangingEventArgs(selected, tab);
            TabStrip.SelectedTabChangingEventHandler h = SelectedTabChanging;
            if (h != null) h(this, e);
            if (e.Cancel) return false;
            selected = tab;
            UpdatePanels();
            TabStrip.Invalidate();
            return true;
        }

        internal void OnTabAdded()
        {
            if (pendingIndex >= 0 && pendingIndex < Tabs.Count) { int i = pendingIndex; pendingIndex = -1; Select(Tabs[i]); }
            else if (selected == null && pendingIndex < 0) Select(Tabs.FirstOrDefault(t => t.Visible));
            UpdatePanels();
            TabStrip.Invalidate();
        }

        internal void OnTabVisibleChanged(TabItem tab)
        {
            if (tab == selected && !tab.Visible) Select(Tabs.FirstOrDefault(t => t.Visible));
            else if (selected == null && tab.Visible) Select(tab);
            TabStrip.Invalidate();
        }

        internal void UpdatePanels()
        {
            foreach (TabItem tab in Tabs)
                if (tab.AttachedControl != null) tab.AttachedControl.Visible = tab == selected;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            UpdatePanels();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            int h = Math.Max(Font.Height, SelectedTabFont != null ? SelectedTabFont.Height : 0) + 10;
            TabStrip.SetBounds(0, 0, Width, h);
            foreach (Control c in Controls)
                if (c != TabStrip) c.SetBounds(0, h, Width, Math.Max(0, Height - h));
        }

        public void BeginInit() { }

        public void EndInit()
        {
            if (selected == null) Select(Tabs.FirstOrDefault(t => t.Visible));
            UpdatePanels();
        }
    }

    /// <summary>Holds a Color (a style colour).</summary>
    public class ColorEx
    {
        public Color Color { get; set; }
    }

    /// <summary>Style of a tab panel; appearance only.</summary>
    public class ItemStyle
    {
        public ItemStyle()
        {
            BackColor1 = new ColorEx();
            BackColor2 = new ColorEx();
            BorderColor = new ColorEx();
        }

        public ColorEx BackColor1 { get; private set; }
        public ColorEx BackColor2 { get; private set; }
        public ColorEx BorderColor { get; private set; }
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; }
        public int GradientAngle { get; set; }
    }

    /// <summary>The page of a TabItem.</summary>
    public class TabControlPanel : Panel
    {
        TabItem tabItem;

        public TabControlPanel() { Style = new ItemStyle(); }

        /// <summary>
        /// Style and UseCustomStyle are never read, so the page paints as a plain Panel, unlike
        /// DotNetBar, where the style's colours, gradient and border draw the panel.
        /// </summary>
        public ItemStyle Style { get; private set; }
        public bool UseCustomStyle { get; set; }

        public TabItem TabItem
        {
            get { return tabItem; }
            set { tabItem = value; if (value != null && value.AttachedControl == null) value.AttachedControl = this; }
        }
    }
}
