// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI
{
    /// <summary>A field a group band groups or sorts its rows by.</summary>
    public class GroupField
    {
        public string FieldName { get; set; }
    }

    /// <summary>The values a subreport passes to its report's parameters.</summary>
    public class ParameterBindingCollection : Collection<object>
    {
    }
}
