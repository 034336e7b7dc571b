// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System.ComponentModel;

namespace DevExpress.XtraReports.Design
{
    /// <summary>Converts a field name property: the name is shown and typed as it is.</summary>
    public class FieldNameConverter : StringConverter { }
}
