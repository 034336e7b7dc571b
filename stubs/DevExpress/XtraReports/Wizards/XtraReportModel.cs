// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
namespace DevExpress.XtraReports.Wizards
{
    /// <summary>What the report wizard collects: the stand-in's wizard collects nothing yet.</summary>
    public class XtraReportModel
    {
        public XtraReportModel() { }
        public XtraReportModel(XtraReportModel model) { }
    }
}
