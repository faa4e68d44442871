// Stand-in for the DotNetBar control suite (DevComponents): style objects, the style manager,
// MessageBoxEx and the small helpers that only keep the values the YFBook code gives them.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A style description: padding, colours, borders, font and text alignment.</summary>
    public class ElementStyle
    {
        public string Name { get; set; }
        public string Class { get; set; }
        public string Description { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public byte BackgroundImageAlpha { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderColor2 { get; set; }
        public Color BorderColorLight { get; set; }
        public Color BorderColorLight2 { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public int BorderGradientAngle { get; set; }
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public Color TextColor { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public Color TextShadowColor { get; set; }
        public Point TextShadowOffset { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public Font Font { get; set; }
    }

    public class ElementStyleCollection : Collection<ElementStyle>
    {
    }

    /// <summary>One colour of a panel style.</summary>
    public class ItemStyleColor
    {
        public Color Color { get; set; }
        public eColorSchemePart ColorSchemePart { get; set; }
        public int Alpha { get; set; } = 255;
    }

    /// <summary>The style of a PanelEx.</summary>
    public class ItemStyle
    {
        public StringAlignment Alignment { get; set; }
        public ItemStyleColor BackColor1 { get; } = new ItemStyleColor();
        public ItemStyleColor BackColor2 { get; } = new ItemStyleColor();
        public ItemStyleColor BorderColor { get; } = new ItemStyleColor();
        public ItemStyleColor ForeColor { get; } = new ItemStyleColor();
        public eBorderType Border { get; set; }
        public DashStyle BorderDashStyle { get; set; }
        public eBorderSide BorderSide { get; set; }
        public int CornerDiameter { get; set; }
        public int GradientAngle { get; set; }
    }

    /// <summary>Keeps the application style and its colour tint.</summary>
    public class StyleManager : Component
    {
        static eStyle _style = eStyle.Office2010Blue;

        public StyleManager(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        public static Color ColorTint { get; set; }

        /// <summary>
        /// Only stores the style and tint. DotNetBar's StyleManager.ChangeStyle also repaints the
        /// open forms and controls in the new style, which this stub does not do.
        /// </summary>
        public static void ChangeStyle(eStyle style, Color tint)
        {
            _style = style;
            ColorTint = tint;
        }

        public eStyle ManagerStyle
        {
            get { return _style; }
            set { _style = value; }
        }

        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }

    public static class MessageBoxEx
    {
        /// <summary>
        /// Shows a plain Windows Forms MessageBox with only this text and an OK button, not the
        /// styled dialog that DotNetBar draws.
        /// </summary>
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }
    }

    /// <summary>
    /// Has no members, so no tooltips are set or shown here, unlike DotNetBar's SuperTooltip, which
    /// shows rich tooltips for controls.
    /// </summary>
    public class SuperTooltip : Component
    {
    }

    /// <summary>The captions of the ribbon's own menus and dialogs.</summary>
    public class RibbonSystemText
    {
        public string MaximizeRibbonText { get; set; }
        public string MinimizeRibbonText { get; set; }
        public string QatAddItemText { get; set; }
        public string QatCustomizeMenuLabel { get; set; }
        public string QatCustomizeText { get; set; }
        public string QatDialogAddButton { get; set; }
        public string QatDialogCancelButton { get; set; }
        public string QatDialogCaption { get; set; }
        public string QatDialogCategoriesLabel { get; set; }
        public string QatDialogOkButton { get; set; }
        public string QatDialogPlacementCheckbox { get; set; }
        public string QatDialogRemoveButton { get; set; }
        public string QatPlaceAboveRibbonText { get; set; }
        public string QatPlaceBelowRibbonText { get; set; }
        public string QatRemoveItemText { get; set; }
    }

    public class RibbonTabItemGroup : Component
    {
        public string GroupTitle { get; set; }
        public string Name { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
    }

    /// <summary>
    /// The callers write item, node and cell texts with a few HTML-like tags (h3, font, br); a plain
    /// control shows them as text: br becomes a line break and the other tags are dropped.
    /// </summary>
    internal static class MarkupText
    {
        static readonly Regex LineBreak = new Regex(@"<br\s*/?>(\s*</br>)?|</br>", RegexOptions.IgnoreCase);
        static readonly Regex Tag = new Regex(@"<[^>]*>");

        /// <summary>
        /// For example, "a&lt;br/&gt;b&lt;b&gt;c&lt;/b&gt;" first becomes
        /// "a\nb&lt;b&gt;c&lt;/b&gt;" and then "a\nbc". DotNetBar would render that markup instead.
        /// </summary>
        public static string Plain(string text)
        {
            if (string.IsNullOrEmpty(text)) return "";
            if (text.IndexOf('<') < 0) return text;
            return Tag.Replace(LineBreak.Replace(text, "\n"), "");
        }
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    /// <summary>The two base colours of a metro colour scheme.</summary>
    public class MetroColorGeneratorParameters
    {
        readonly Color _canvas;
        readonly Color _base;

        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor)
        {
            _canvas = canvasColor;
            _base = baseColor;
        }
    }
}

namespace DevComponents.Editors
{
    /// <summary>An entry of a combo box that shows its Text.</summary>
    public class ComboItem
    {
        public string Text { get; set; }

        public override string ToString()
        {
            return Text ?? "";
        }
    }
}
