// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
namespace DevExpress.DataAccess.Wizard.Model
{
    /// <summary>The kind of data source the data source wizard creates.</summary>
    public enum DataSourceType
    {
        /// <summary>No data source (a report without data).</summary>
        NoData,
        /// <summary>A data source of the XPO library.</summary>
        Xpo,
        /// <summary>A SQL data source.</summary>
        Sql
    }
}
