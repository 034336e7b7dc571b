// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
namespace DevExpress.XtraReports.Templates
{
    /// <summary>A report template (layout, preview and description).</summary>
    public class Template { }
}
