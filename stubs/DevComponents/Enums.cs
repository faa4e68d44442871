// Stand-in for the DotNetBar control suite (DevComponents): the enumerations the YFBook code names,
// with only the values it uses (plus a default value where a property needs one).
namespace DevComponents.DotNetBar
{
    public enum eAlertAnimation { None, BottomToTop }
    public enum eBarType { Toolbar, MenuBar }
    public enum eBorderSide { None, Bottom }
    public enum eBorderType { None, SingleLine }
    public enum eButtonColor { Orange, OrangeWithBackground, Magenta, BlueWithBackground }
    public enum eButtonStyle { Default, ImageAndText }
    public enum eCategorizeMode { Categories }
    public enum eCheckBoxPosition { Left, Right }
    public enum eCheckBoxStyle { CheckBox, RadioButton }
    public enum eColorSchemePart
    {
        None, BarBackground, BarBackground2, BarDockedBorder, CalendarDayBackground, CalendarDayBackground2,
        ItemCheckedBackground, ItemCheckedBackground2, ItemPressedBackground, ItemPressedBackground2,
        ItemPressedBorder, ItemPressedText, ItemText, PanelBackground, PanelBackground2, PanelBorder, PanelText
    }
    public enum eCornerType { Square, Rounded, Rectangular }
    public enum eDockSide { None, Document }
    public enum eDotNetBarStyle { OfficeXP, Office2007, Metro, StyleManagerControlled }
    public enum eHorizontalItemsAlignment { Left, Right }
    public enum eItemAlignment { Near, Far }
    public enum eMenuVisibility { VisibleAlways }
    public enum eOrientation { Horizontal, Vertical }
    public enum eSplitterStyle { Office2007 }
    // The names are also parsed from strings (skin buttons, saved configuration).
    public enum eStyle
    {
        Office2007Blue, Office2007Silver, Office2007Black, Office2007VistaGlass,
        Office2010Silver, Office2010Blue, Office2010Black, Windows7Blue
    }
    public enum eStyleBorderType { None, Solid }
    public enum eStyleTextAlignment { Near, Center }
    public enum eTabStripAlignment { Left }
    public enum eVerticalItemsAlignment { Top, Middle }
}

namespace DevComponents.AdvTree
{
    public enum eCellLayout { Default, Vertical }
    public enum eCellPartLayout { Default, Horizontal, Vertical }
    public enum eExpandButtonType { Triangle }
    public enum eTreeAction { Code }
    public enum eView { Tree, Tile }
}
