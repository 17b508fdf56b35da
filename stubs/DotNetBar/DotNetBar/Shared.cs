// Stand-in for DevComponents DotNetBar: ElementStyle and the DevComponents.DotNetBar enums this project uses.
using System;
using System.ComponentModel;
using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>Style object set by the designers; appearance only.</summary>
    public class ElementStyle : Component
    {
        /// <summary>
        /// Nothing in this stub reads these style values, so setting them changes no drawing,
        /// whereas DotNetBar's ElementStyle governs how the items that use it are painted.
        /// </summary>
        public string Class { get; set; }
        public string Name { get; set; }
        public Color TextColor { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public eColorSchemePart BorderBottomColorSchemePart { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public bool WordWrap { get; set; }
    }

    public enum eBarType { Toolbar, StatusBar }
    [Flags] public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, All = 15 }
    public enum eBorderType { None, SingleLine }
    public enum eButtonColor { Office2007WithBackground, MagentaWithBackground, OrangeWithBackground }
    public enum eButtonStyle { Default, ImageAndText }
    public enum eCheckBoxStyle { CheckBox, RadioButton }
    public enum eColorSchemePart { None, BarBackground, BarDockedBorder, ItemBorder, ItemPressedBackground, ItemPressedBackground2, ItemText, PanelBackground, PanelBorder }
    public enum eDockSide { None, Document }
    public enum eDotNetBarStyle { Office2007 }
    public enum eHorizontalItemsAlignment { Left, Center, Right }
    public enum eHotTrackingStyle { Default, Image }
    public enum eImagePosition { Left, Top }
    public enum eOrientation { Horizontal, Vertical }
    public enum eShortcut { None, F2, CtrlC, CtrlF12, CtrlN, CtrlO, CtrlP, CtrlS, CtrlV, CtrlX, CtrlY, CtrlZ, CtrlShiftL, CtrlShiftN, CtrlShiftR, CtrlShiftS }
    public enum eSplitterStyle { Default, Office2007 }
    public enum eStyleBorderType { None, Solid }
    public enum eStyleTextAlignment { Near, Center, Far }
    public enum eTabLayoutType { FitContainer, FixedWithNavigationBox }
    public enum eTabStripStyle { Flat, SimulatedTheme }
    public enum eTooltipColor { Default, Gray }
    public enum eVerticalItemsAlignment { Top, Middle, Bottom }
}
