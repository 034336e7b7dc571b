// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
namespace DevExpress.XtraReports.Wizards
{
    /// <summary>What the report wizard collects: the stand-in's wizard collects nothing yet.</summary>
    public class XtraReportModel : DevExpress.DataAccess.Wizard.Model.IDataSourceModel
    {
        /// <summary>The name the created data source gets.</summary>
        public string DataSourceName { get; set; }
        public XtraReportModel() { }
        /// <summary>The kind of data source chosen in the wizard.</summary>
        public DevExpress.DataAccess.Wizard.Model.DataSourceType DataSourceType { get; set; }
        public XtraReportModel(XtraReportModel model) { }
    }
}
