// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The data source a report or a data container is effectively bound to.
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native
{
    /// <summary>An object bound to a data source and data member (GetEffectiveDataSource and DataMember come
    /// from the DevExpress.Data bases).</summary>
    public interface IDataContainer : DevExpress.Data.IDataContainerBase2
    {
        object DataAdapter { get; set; }
        object GetSerializableDataSource();
    }

    public static class ReportHelper
    {
        /// <summary>The report's own DataSource, else the nearest parent report's.</summary>
        public static object GetEffectiveDataSource(XtraReportBase report)
        {
            for (XRControl c = report; c != null; c = c.Parent)
                if (c is XtraReportBase r && r.DataSource != null) return r.DataSource;
            return null;
        }
    }
}
