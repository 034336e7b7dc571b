// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// A data source of SQL queries.
using System.ComponentModel;

namespace DevExpress.DataAccess.Sql
{
    public class SqlDataSource : Component
    {
        /// <summary>The schema of the queries' results (the wizard builds the report's columns from it).</summary>
        public object ResultSet { get; set; }
    }
}
