// Stand-in for DevComponents DotNetBar: ribbon and menu items (BaseItem, ButtonItem and kin), shown as ToolStrip items.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Items of a bar or sub-items of an item; every change is reported to the owner.</summary>
    public class SubItemsCollection : Collection<BaseItem>
    {
        readonly Action changed;
        bool batch;

        internal SubItemsCollection(Action changed) { this.changed = changed; }

        public void AddRange(BaseItem[] items)
        {
            batch = true;
            try { foreach (BaseItem item in items) Add(item); }
            finally { batch = false; }
            NotifyChanged();
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            if (item.ParentCollection != null && item.ParentCollection != this) item.ParentCollection.Remove(item);
            base.InsertItem(index, item);
            item.ParentCollection = this;
            NotifyChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].ParentCollection = null;
            base.RemoveItem(index);
            NotifyChanged();
        }

        protected override void SetItem(int index, BaseItem item)
        {
            this[index].ParentCollection = null;
            base.SetItem(index, item);
            item.ParentCollection = this;
            NotifyChanged();
        }

        protected override void ClearItems()
        {
            foreach (BaseItem item in this) item.ParentCollection = null;
            base.ClearItems();
            NotifyChanged();
        }

        internal void NotifyChanged() { if (!batch) changed(); }
    }

    /// <summary>Root of all items. Each item keeps the ToolStrip items ("views") that show it in sync.</summary>
    public abstract class BaseItem : Component
    {
        string text = "", tooltip;
        bool enabled = true, visible = true;
        internal SubItemsCollection ParentCollection;
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();

        protected BaseItem()
        {
            SubItems = new SubItemsCollection(delegate { if (ParentCollection != null) ParentCollection.NotifyChanged(); });
        }

        public string Name { get; set; }
        public SubItemsCollection SubItems { get; private set; }
        public bool BeginGroup { get; set; }
        public string Text { get { return text; } set { text = value ?? ""; UpdateViews(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; UpdateViews(); } }
        public bool Visible { get { return visible; } set { visible = value; UpdateViews(); } }
        public string Tooltip { get { return tooltip; } set { tooltip = value; UpdateViews(); } }

        internal void UpdateViews() { foreach (ToolStripItem v in Views) UpdateView(v); }

        internal virtual void UpdateView(ToolStripItem v)
        {
            v.Text = text;
            v.Enabled = enabled;
            v.Available = visible;
            v.ToolTipText = tooltip;
        }

        internal virtual ToolStripItem CreateView(bool menu) { return Register(new ToolStripLabel()); }

        internal ToolStripItem Register(ToolStripItem v)
        {
            v.Tag = this;
            Views.Add(v);
            UpdateView(v);
            return v;
        }
    }

    public class ButtonItem : BaseItem, ICommandSource, ICommandBound
    {
        Command command;
        bool isChecked;
        Image image;

        public ButtonItem()
        {
            Shortcuts = new List<eShortcut>();
            ShowSubItems = true;
        }

        public event EventHandler Click;
        /// <summary>Raised before the sub-items pop up; Cancel keeps them closed.</summary>
        public event DotNetBarManager.PopupOpenEventHandler PopupOpen;

        /// <summary>Clicking the item (or one of its Shortcuts) raises Click, then Command.Execute(this).</summary>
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

        public object CommandParameter { get; set; }
        public bool Checked { get { return isChecked; } set { isChecked = value; UpdateViews(); OnCheckedSet(); } }
        public Image Image { get { return image; } set { image = value; UpdateViews(); } }
        /// <summary>Keyboard accelerators, active while the item's form is active.</summary>
        public List<eShortcut> Shortcuts { get; private set; }
        public string OptionGroup { get; set; }

        public string GlobalName { get; set; }
        /// <summary>
        /// AutoExpandOnClick and the appearance members below, except ImagePosition, are only
        /// stored in this stub, whereas DotNetBar's ButtonItem uses them to open its sub-items on
        /// click and to draw the item.
        /// </summary>
        public bool AutoExpandOnClick { get; set; }
        public eButtonStyle ButtonStyle { get; set; }
        public eButtonColor ColorTable { get; set; }
        public Size ImageFixedSize { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public bool RibbonWordWrap { get; set; }
        public int SubItemsExpandWidth { get; set; }
        public bool CanCustomize { get; set; }
        public eHotTrackingStyle HotTrackingStyle { get; set; }
        public int ImagePaddingHorizontal { get; set; }
        public int ImagePaddingVertical { get; set; }
        public bool ShowSubItems { get; set; }

        void ICommandBound.ApplyCommandEnabled(bool value) { Enabled = value; }
        void ICommandBound.ApplyCommandText(string value) { Text = value; }

        internal virtual void OnCheckedSet() { }

        /// <summary>A disabled item does nothing.</summary>
        internal virtual void RaiseClick()
        {
            if (!Enabled) return;
            if (!string.IsNullOrEmpty(OptionGroup) && ParentCollection != null)
                foreach (BaseItem item in ParentCollection)
                {
                    ButtonItem other = item as ButtonItem;
                    if (other != null && other.OptionGroup == OptionGroup) other.Checked = other == this;
                }
            EventHandler h = Click;
            if (h != null) h(this, EventArgs.Empty);
            if (command != null) command.Execute(this);
        }

        internal bool RaisePopupOpen()
        {
            PopupOpenEventArgs e = new PopupOpenEventArgs();
            DotNetBarManager.PopupOpenEventHandler h = PopupOpen;
            if (h != null) h(this, e);
            return !e.Cancel;
        }

        internal override ToolStripItem CreateView(bool menu)
        {
            ToolStripItem v;
            if (SubItems.Count > 0)
            {
                ToolStripDropDownItem d = menu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
                ItemViews.Fill(d.DropDownItems, SubItems, true);
                d.DropDown.Opening += delegate (object s, CancelEventArgs e) { if (!RaisePopupOpen()) e.Cancel = true; };
                // Mono's ToolStrip would show the item's tooltip over the open list, where it takes the click.
                d.DropDown.Opened += delegate { d.AutoToolTip = false; d.ToolTipText = null; };
                d.DropDown.Closed += delegate { d.AutoToolTip = true; UpdateView(d); };
                v = d;
            }
            else v = menu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            v.Click += delegate { RaiseClick(); };
            if (!menu && ImagePosition == eImagePosition.Top)
            {
                v.TextImageRelation = TextImageRelation.ImageAboveText;
                v.ImageScaling = ToolStripItemImageScaling.None;
            }
            return Register(v);
        }

        internal override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            v.Image = image;
            ToolStripMenuItem m = v as ToolStripMenuItem;
            if (m != null) m.Checked = isChecked;
            ToolStripButton b = v as ToolStripButton;
            if (b != null) b.Checked = isChecked;
        }
    }

    /// <summary>The application (start) menu button of the ribbon's quick-access toolbar.</summary>
    public class Office2007StartButton : ButtonItem { }

    /// <summary>A ribbon tab; the ribbon shows the Panel of the checked tab.</summary>
    public class RibbonTabItem : ButtonItem
    {
        RibbonPanel panel;
        internal RibbonControl Ribbon;

        public RibbonPanel Panel { get { return panel; } set { panel = value; if (Ribbon != null) Ribbon.ShowPanels(); } }

        internal override void OnCheckedSet() { if (Ribbon != null) Ribbon.ShowPanels(); }

        internal override void RaiseClick()
        {
            if (!Enabled) return;
            if (Ribbon != null) Ribbon.SelectTab(this);
            base.RaiseClick();
        }
    }

    /// <summary>Groups items; shown as its sub-items in place.</summary>
    public class ItemContainer : BaseItem
    {
        /// <summary>
        /// ItemContainer's layout members are only stored here, because ItemViews.Fill puts the
        /// sub-items straight into the surrounding strip, whereas DotNetBar's ItemContainer lays
        /// its items out in its own box, horizontally or vertically.
        /// </summary>
        public ItemContainer() { BackgroundStyle = new ElementStyle(); }

        public ElementStyle BackgroundStyle { get; private set; }
        public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }
        public eVerticalItemsAlignment VerticalItemAlignment { get; set; }
        public int ItemSpacing { get; set; }
        public eOrientation LayoutOrientation { get; set; }
        public Size MinimumSize { get; set; }
    }

    public class LabelItem : BaseItem
    {
        /// <summary>On the ribbon, the items after a stretched label are aligned right.</summary>
        public bool Stretch { get; set; }
    }

    /// <summary>Picks a colour with a colour dialog. SelectedColorChanged is raised before the Command executes.</summary>
    public class ColorPickerDropDown : ButtonItem
    {
        public Color SelectedColor { get; set; }
        public bool Expanded { get; private set; }

        public event EventHandler SelectedColorChanged;
        public event EventHandler ExpandChange;
        /// <summary>
        /// Handlers are dropped and the event is never raised in this stub, whereas DotNetBar's
        /// ColorPickerDropDown raises it while the mouse moves over its colours.
        /// </summary>
        public event ColorPreviewEventHandler ColorPreview { add { } remove { } }

        internal override void RaiseClick()
        {
            if (!Enabled) return;
            SetExpanded(true);
            bool picked;
            // A modal system colour dialog opens here, whereas DotNetBar's ColorPickerDropDown
            // shows a drop-down grid of colours.
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = SelectedColor;
                picked = dialog.ShowDialog() == DialogResult.OK;
                if (picked)
                {
                    SelectedColor = dialog.Color;
                    EventHandler h = SelectedColorChanged;
                    if (h != null) h(this, EventArgs.Empty);
                }
            }
            SetExpanded(false);
            if (picked) base.RaiseClick();
        }

        void SetExpanded(bool value)
        {
            Expanded = value;
            EventHandler h = ExpandChange;
            if (h != null) h(this, EventArgs.Empty);
        }
    }

    public class ColorPreviewEventArgs : EventArgs
    {
        public ColorPreviewEventArgs(Color color) { Color = color; }
        public Color Color { get; private set; }
    }

    public delegate void ColorPreviewEventHandler(object sender, ColorPreviewEventArgs e);

    public class PopupOpenEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// In this stub DotNetBarManager only holds the delegate type, whereas DotNetBar's
    /// DotNetBarManager is a component that manages bars and their items.
    /// </summary>
    public class DotNetBarManager : Component
    {
        public delegate void PopupOpenEventHandler(object sender, PopupOpenEventArgs e);
    }

    /// <summary>Builds ToolStrip items from BaseItems: containers are flattened, sub-items become drop-downs.</summary>
    internal static class ItemViews
    {
        internal static void Fill(ToolStripItemCollection target, IEnumerable<BaseItem> items, bool menu)
        {
            foreach (BaseItem item in items)
            {
                bool group = item is ItemContainer ? item.SubItems.Count > 0 : item.BeginGroup;
                if (group && target.Count > 0 && !(target[target.Count - 1] is ToolStripSeparator)) target.Add(new ToolStripSeparator());
                if (item is ItemContainer) Fill(target, item.SubItems, menu);
                else target.Add(item.CreateView(menu));
            }
        }

        internal static void Clear(ToolStripItemCollection target)
        {
            foreach (ToolStripItem v in target) Forget(v);
            target.Clear();
        }

        static void Forget(ToolStripItem v)
        {
            BaseItem item = v.Tag as BaseItem;
            if (item != null) item.Views.Remove(v);
            ToolStripDropDownItem d = v as ToolStripDropDownItem;
            if (d != null && d.HasDropDownItems) foreach (ToolStripItem c in d.DropDownItems) Forget(c);
        }

        internal static IEnumerable<BaseItem> All(IEnumerable<BaseItem> items)
        {
            foreach (BaseItem item in items)
            {
                yield return item;
                foreach (BaseItem sub in All(item.SubItems)) yield return sub;
            }
        }
    }

    /// <summary>A control holding items whose Shortcuts work while its form is active.</summary>
    internal interface IItemHost
    {
        IEnumerable<BaseItem> HostedItems { get; }
    }

    /// <summary>Runs the enabled item whose Shortcuts hold the pressed key, on the form the key went to.</summary>
    internal sealed class ShortcutFilter : IMessageFilter
    {
        static readonly List<WeakReference> hosts = new List<WeakReference>();
        static bool installed;

        internal static void Register(Control host)
        {
            hosts.Add(new WeakReference(host));
            if (installed) return;
            installed = true;
            Application.AddMessageFilter(new ShortcutFilter());
        }

        internal static eShortcut ToShortcut(Keys keys)
        {
            switch (keys)
            {
                case Keys.F2: return eShortcut.F2;
                case Keys.Control | Keys.C: return eShortcut.CtrlC;
                case Keys.Control | Keys.F12: return eShortcut.CtrlF12;
                case Keys.Control | Keys.N: return eShortcut.CtrlN;
                case Keys.Control | Keys.O: return eShortcut.CtrlO;
                case Keys.Control | Keys.P: return eShortcut.CtrlP;
                case Keys.Control | Keys.S: return eShortcut.CtrlS;
                case Keys.Control | Keys.V: return eShortcut.CtrlV;
                case Keys.Control | Keys.X: return eShortcut.CtrlX;
                case Keys.Control | Keys.Y: return eShortcut.CtrlY;
                case Keys.Control | Keys.Z: return eShortcut.CtrlZ;
                case Keys.Control | Keys.Shift | Keys.L: return eShortcut.CtrlShiftL;
                case Keys.Control | Keys.Shift | Keys.N: return eShortcut.CtrlShiftN;
                case Keys.Control | Keys.Shift | Keys.R: return eShortcut.CtrlShiftR;
                case Keys.Control | Keys.Shift | Keys.S: return eShortcut.CtrlShiftS;
                default: return eShortcut.None;
            }
        }

        /// <summary>Runs the first enabled item of the form's hosts bound to the shortcut; false if there is none.</summary>
        internal static bool Run(Form form, eShortcut shortcut)
        {
            if (form == null || shortcut == eShortcut.None) return false;
            hosts.RemoveAll(delegate (WeakReference w) { Control c = w.Target as Control; return c == null || c.IsDisposed; });
            foreach (WeakReference w in hosts.ToArray())
            {
                Control host = w.Target as Control;
                if (host == null || host.FindForm() != form) continue;
                foreach (BaseItem item in ItemViews.All(((IItemHost)host).HostedItems))
                {
                    ButtonItem b = item as ButtonItem;
                    if (b != null && b.Enabled && b.Shortcuts.Contains(shortcut)) { b.RaiseClick(); return true; }
                }
            }
            return false;
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != 0x100 && m.Msg != 0x104) return false; // WM_KEYDOWN, WM_SYSKEYDOWN
            eShortcut shortcut = ToShortcut(((Keys)(int)(long)m.WParam & Keys.KeyCode) | Control.ModifierKeys);
            if (shortcut == eShortcut.None) return false;
            Control target = Control.FromChildHandle(m.HWnd);
            Form form = target != null ? target.FindForm() : null;
            return Run(form ?? Form.ActiveForm, shortcut);
        }
    }
}
