// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The parts the label, picture box, style and band designers read: controls whose text holds embedded
// fields, a label's summary, a style's own settings, a formatting rule's style, picture sizing, a
// report's groups and a band's sub-bands.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>A control whose text may hold fields in square brackets ("Total: [Importe]").</summary>
    public class XRFieldEmbeddableControl : XRControl
    {
        /// <summary>The calculated fields of the report the control lies in.</summary>
        [Browsable(false)] public CalculatedFieldCollection ReportCalculatedFields => RootReport?.CalculatedFields;
    }

    public partial class XRLabel
    {
        public PaddingInfo Padding { get; set; }
    }

    public partial class XRSummary
    {
        public SummaryFunc Func { get; set; }
        public string FormatString { get; set; } = string.Empty;
    }

    /// <summary>The padding new controls get: none in the stand-in.</summary>
    public static class DefaultPaddings
    {
        public static PaddingInfo Text => default(PaddingInfo);
    }

    public partial class XRControl
    {
        /// <summary>Whether any of the control's properties takes its value from data.</summary>
        public bool IsBound() => DataBindings.Count > 0 || ExpressionBindings.Count > 0;
    }

    public partial class XRPictureBox
    {
        public ImageSizeMode Sizing { get; set; }
    }

    /// <summary>The appearance a style sets; what it leaves unset (IsSet... false) comes from elsewhere.</summary>
    public partial class XRControlStyle
    {
        Font font;
        Color? foreColor, backColor, borderColor;
        BorderSide? borders;
        float? borderWidth;
        BorderDashStyle? borderDashStyle;
        ContentAlignment? textAlignment;
        PaddingInfo? padding;

        public Font Font { get => font; set => font = value; }
        public Color ForeColor { get => foreColor ?? Color.Empty; set => foreColor = value; }
        public Color BackColor { get => backColor ?? Color.Empty; set => backColor = value; }
        public Color BorderColor { get => borderColor ?? Color.Empty; set => borderColor = value; }
        public BorderSide Borders { get => borders ?? BorderSide.None; set => borders = value; }
        public float BorderWidth { get => borderWidth ?? 0; set => borderWidth = value; }
        public BorderDashStyle BorderDashStyle { get => borderDashStyle ?? default(BorderDashStyle); set => borderDashStyle = value; }
        public ContentAlignment TextAlignment { get => textAlignment ?? ContentAlignment.TopLeft; set => textAlignment = value; }
        public PaddingInfo Padding { get => padding ?? PaddingInfo.Undefined; set => padding = value; }

        public bool IsSetFont => font != null;
        public bool IsSetForeColor => foreColor.HasValue && !foreColor.Value.IsEmpty;
        /// <summary>Whether the style sets a back color of its own.</summary>
        public bool IsSetBackColor => backColor.HasValue && !backColor.Value.IsEmpty;
        public bool IsSetBorderColor => borderColor.HasValue && !borderColor.Value.IsEmpty;
        public bool IsSetBorders => borders.HasValue;
        public bool IsSetBorderWidth => borderWidth.HasValue;
        public bool IsSetBorderDashStyle => borderDashStyle.HasValue;
        public bool IsSetTextAlignment => textAlignment.HasValue;
        public bool IsSetPadding => padding.HasValue && padding.Value != PaddingInfo.Undefined;

        public void ResetFont() => font = null;
        public void ResetForeColor() => foreColor = null;
        public void ResetBackColor() => backColor = null;
        public void ResetBorderColor() => borderColor = null;
        public void ResetBorders() => borders = null;
        public void ResetBorderWidth() => borderWidth = null;
        public void ResetBorderDashStyle() => borderDashStyle = null;
        public void ResetTextAlignment() => textAlignment = null;
        public void ResetPadding() => padding = null;
    }

    /// <summary>The style a formatting rule applies, with whether it shows or hides the control.</summary>
    public class Formatting : XRControlStyle
    {
        public DefaultBoolean Visible { get; set; } = DefaultBoolean.Default;
    }

    /// <summary>A group level of a report: the group header and footer bands of one Level.</summary>
    public class XRGroup
    {
        public XRGroup(GroupBand header, GroupBand footer) { Header = header; Footer = footer; }
        public GroupBand Header { get; }
        public GroupBand Footer { get; }
    }

    /// <summary>A report's group levels, from its group bands, level 0 first.</summary>
    public class XRGroupCollection : IEnumerable<XRGroup>
    {
        readonly List<XRGroup> groups = new List<XRGroup>();

        internal XRGroupCollection(IEnumerable<Band> bands)
        {
            var headers = bands.OfType<GroupHeaderBand>().ToList();
            var footers = bands.OfType<GroupFooterBand>().ToList();
            int count = headers.Select(b => b.Level + 1).Concat(footers.Select(b => b.Level + 1)).DefaultIfEmpty(0).Max();
            for (int level = 0; level < count; level++)
                groups.Add(new XRGroup(headers.FirstOrDefault(b => b.Level == level), footers.FirstOrDefault(b => b.Level == level)));
        }

        public int Count => groups.Count;
        public int IndexOf(XRGroup group) => groups.IndexOf(group);
        public bool TryGetValue(int level, out XRGroup group)
        {
            group = level >= 0 && level < groups.Count ? groups[level] : null;
            return group != null;
        }
        /// <summary>Lets the group bands be edited apart from each other; the stand-in's groups are read from the bands each time.</summary>
        public void UntieElementsOfGroups() { }
        public void TieElementsOfGroups() { }
        public IEnumerator<XRGroup> GetEnumerator() => groups.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class XtraReportBase
    {
        [Browsable(false)] public XRGroupCollection Groups => new XRGroupCollection(Bands);
    }

    public partial class Band
    {
        /// <summary>The sub-bands printed after the band.</summary>
        [Browsable(false)] public IList<SubBand> SubBands => Controls.OfType<SubBand>().ToList();
    }
}

namespace DevExpress.XtraPrinting
{
    /// <summary>How a picture is fitted into its control.</summary>
    public enum ImageSizeMode { Normal, AutoSize }

    public partial struct PaddingInfo
    {
        bool undefined;
        /// <summary>Padding at the given resolution.</summary>
        public PaddingInfo(int left, int right, int top, int bottom, float dpi) : this(left, right, top, bottom) { Dpi = dpi; }
        /// <summary>No padding set.</summary>
        public static readonly PaddingInfo Undefined = new PaddingInfo { undefined = true };
        public float Dpi { get; set; }
        public override bool Equals(object obj) => obj is PaddingInfo p && p.undefined == undefined && p.Left == Left && p.Right == Right && p.Top == Top && p.Bottom == Bottom && p.Dpi == Dpi;
        public override int GetHashCode() => (Left, Right, Top, Bottom, Dpi, undefined).GetHashCode();
        public static bool operator ==(PaddingInfo a, PaddingInfo b) => a.Equals(b);
        public static bool operator !=(PaddingInfo a, PaddingInfo b) => !a.Equals(b);
    }
}

namespace DevExpress.XtraTreeList
{
    public partial class NodeEventArgs
    {
        public NodeEventArgs() { }
        public NodeEventArgs(DevExpress.XtraTreeList.Nodes.TreeListNode node) { Node = node; }
        public DevExpress.XtraTreeList.Nodes.TreeListNode Node { get; }
    }

    public partial class GetCustomNodeCellStyleEventArgs
    {
        public GetCustomNodeCellStyleEventArgs() { }
        public GetCustomNodeCellStyleEventArgs(DevExpress.XtraTreeList.Nodes.TreeListNode node, DevExpress.Utils.AppearanceObject appearance) { Node = node; Appearance = appearance; }
        public DevExpress.XtraTreeList.Nodes.TreeListNode Node { get; }
        /// <summary>The cell's appearance, which the handler may change.</summary>
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
    }
}

namespace DevExpress.XtraReports.Design
{
    public partial class PropertyValueChangedEventArgs
    {
        public PropertyValueChangedEventArgs() { }
        public PropertyValueChangedEventArgs(string propertyName) { PropertyName = propertyName; }
        /// <summary>The name of the property whose value changed.</summary>
        public string PropertyName { get; }
    }
}
