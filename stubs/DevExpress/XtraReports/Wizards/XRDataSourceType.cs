// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The data source kinds the report wizard adds to the data source wizard's.
using DevExpress.DataAccess.Wizard.Model;

namespace DevExpress.XtraReports.Wizards
{
    public static class XRDataSourceType
    {
        /// <summary>A report without data.</summary>
        public const DataSourceType NoData = DataSourceType.NoData;
        /// <summary>Every kind of data source the wizard knows.</summary>
        public static DevExpress.DataAccess.Wizard.Services.DataSourceTypes All =>
            new DevExpress.DataAccess.Wizard.Services.DataSourceTypes(System.Linq.Enumerable.Where((DataSourceType[])System.Enum.GetValues(typeof(DataSourceType)), t => t != NoData));
        /// <summary>All, and a report without data.</summary>
        public static DevExpress.DataAccess.Wizard.Services.DataSourceTypes AllEx =>
            new DevExpress.DataAccess.Wizard.Services.DataSourceTypes((DataSourceType[])System.Enum.GetValues(typeof(DataSourceType)));
    }
}
