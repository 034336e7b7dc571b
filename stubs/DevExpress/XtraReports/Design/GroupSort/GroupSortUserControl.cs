// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The group-and-sort panel of the designer, and the helper that ties a designer tool window to the
// current design panel.
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design.GroupSort
{
    /// <summary>The panel that lists a report's groups and sorting; the stand-in's panel is empty.</summary>
    public class GroupSortUserControl : UserControl { }
}

namespace DevExpress.XtraReports.UserDesigner.Native
{
    /// <summary>The kinds of designer tool windows.</summary>
    public enum ReportToolItemKind { GroupAndSort }

    public static class ReportToolItemKindHelper
    {
        public const ReportToolItemKind GroupAndSort = ReportToolItemKind.GroupAndSort;
    }

    /// <summary>Keeps a tool window's design panel.</summary>
    public class XRDesignTreeListItemHelper
    {
        public XRDesignTreeListItemHelper(ReportToolItemKind kind, Control control) { Kind = kind; Control = control; }
        public ReportToolItemKind Kind { get; }
        public Control Control { get; }
        public XRDesignPanel XRDesignPanel { get; set; }
        /// <summary>Lets go of the design panel.</summary>
        public void DoDispose(bool disposing) { if (disposing) XRDesignPanel = null; }
    }
}
