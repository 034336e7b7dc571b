// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The data an expression of a report's control is written against: the report's data source and member.
using DevExpress.Data;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native.ExpressionEditor
{
    public class ReportExpressionDataContainer : IDataContainerBase2
    {
        readonly XtraReportBase report;

        public ReportExpressionDataContainer(XtraReportBase report, object component)
        {
            this.report = report;
            Component = component;
        }

        /// <summary>The control whose expression is edited.</summary>
        public object Component { get; }
        public string DataMember { get => report.DataMember; set => report.DataMember = value; }
        public object DataSource { get => report.DataSource; set => report.DataSource = value; }
        public object GetEffectiveDataSource() => report.GetEffectiveDataSource();
        public string GetEffectiveDataMember() => report.DataMember;
    }
}
