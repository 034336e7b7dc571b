// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
namespace DevExpress.XtraReports.ReportGallery
{
    /// <summary>The report gallery the gallery services hand to their callbacks.</summary>
    public class Gallery
    {
    }
}
