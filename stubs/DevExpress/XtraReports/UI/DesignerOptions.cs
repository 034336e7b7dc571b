// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
namespace DevExpress.XtraReports.UI
{
    /// <summary>Whether the designer shows printing and export warnings on the report's controls.</summary>
    public class DesignerOptions
    {
        public bool ShowPrintingWarnings { get; set; }
        public bool ShowExportWarnings { get; set; }
    }
}
