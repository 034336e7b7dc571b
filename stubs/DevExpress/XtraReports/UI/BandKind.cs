// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
namespace DevExpress.XtraReports.UI
{
    public enum BandKind
    {
        None, TopMargin, ReportHeader, PageHeader, GroupHeader, Detail, DetailReport, GroupFooter, ReportFooter,
        PageFooter, BottomMargin, SubBand, VerticalHeader, VerticalDetail, VerticalTotal
    }

    public enum DataBindingMode { Bindings, Expressions, ExpressionsAdvanced }

    public static class DataBindingModeExtensions
    {
        public static bool HasExpressions(this DataBindingMode mode) => mode == DataBindingMode.Expressions || mode == DataBindingMode.ExpressionsAdvanced;
        public static bool HasBindings(this DataBindingMode mode) => mode == DataBindingMode.Bindings;
    }

    public class VerticalBand : Band { }
    public class VerticalHeaderBand : VerticalBand
    {
        public override BandKind BandKind => BandKind.VerticalHeader;
        public bool RepeatEveryPage { get; set; }
    }
    public class VerticalDetailBand : VerticalBand
    {
        public override BandKind BandKind => BandKind.VerticalDetail;
        public VerticalBandLayout BandLayout { get; set; }
    }
    /// <summary>The order in which a vertical detail band lays out its rows.</summary>
    public enum VerticalBandLayout { AcrossThenDown, DownThenAcross }
    public class VerticalTotalBand : VerticalBand { public override BandKind BandKind => BandKind.VerticalTotal; }

    public class SubreportBase : XRControl { }
    public class XRSubreport : SubreportBase { }
}

namespace DevExpress.XtraReports.UI
{
    public enum BandReorderDirection { Up, Down }

    /// <summary>The unit a report measures in.</summary>
    public enum ReportUnit { HundredthsOfAnInch, TenthsOfAMillimeter }

    /// <summary>How a control keeps its place when its band grows or shrinks vertically.</summary>
    public enum VerticalAnchorStyles { None }

    /// <summary>A band that can move up or down among the bands of its kind.</summary>
    public interface IMoveableBand
    {
        void Move(BandReorderDirection direction);
        bool CanBeMoved(BandReorderDirection direction);
    }
}
