// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// What a report conversion gives: the converted report and the report it was made from.
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Import
{
    public class ConversionResult
    {
        public ConversionResult(XtraReport targetReport, object sourceReport)
        {
            TargetReport = targetReport;
            SourceReport = sourceReport;
        }
        public XtraReport TargetReport { get; }
        public object SourceReport { get; }
    }
}
