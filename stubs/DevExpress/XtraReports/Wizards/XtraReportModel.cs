// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.XtraPrinting.Drawing;

namespace DevExpress.XtraReports.Wizards
{
    /// <summary>What the report wizard collects: the page settings, the data and how to bind it.</summary>
    public class XtraReportModel : IDataSourceModel
    {
        public XtraReportModel() { }
        public XtraReportModel(XtraReportModel model)
        {
            if (model == null) return;
            TryUseExpressions = model.TryUseExpressions;
            Unit = model.Unit;
            PaperKind = model.PaperKind;
            Portrait = model.Portrait;
            PaperSize = model.PaperSize;
            Margins = model.Margins;
            DataSchema = model.DataSchema;
            DataSourceName = model.DataSourceName;
            DataSourceType = model.DataSourceType;
            RealDataSource = model.RealDataSource;
            RealDataMember = model.RealDataMember;
        }
        public bool TryUseExpressions { get; set; }
        public GraphicsUnit Unit { get; set; }
        public PaperKind PaperKind { get; set; }
        public bool Portrait { get; set; }
        public SizeF PaperSize { get; set; }
        public MarginsFloat Margins { get; set; }
        /// <summary>The schema of the data (the report's columns come from it).</summary>
        public object DataSchema { get; set; }
        /// <summary>The name the created data source gets.</summary>
        public string DataSourceName { get; set; }
        /// <summary>The kind of data source chosen in the wizard.</summary>
        public DataSourceType DataSourceType { get; set; }
        public object RealDataSource { get; set; }
        public string RealDataMember { get; set; }
    }
}
