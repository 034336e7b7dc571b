// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// A label's summary: over what range (if any) its value is summed up.
namespace DevExpress.XtraReports.UI
{
    public enum SummaryRunning { None }

    public partial class XRSummary
    {
        public SummaryRunning Running { get; set; }
    }
}
