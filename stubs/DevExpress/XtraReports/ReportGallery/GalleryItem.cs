// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
namespace DevExpress.XtraReports.ReportGallery
{
    /// <summary>An entry of the report gallery; SID is the ID of the folder it lies in.</summary>
    public class GalleryItem
    {
        public string ID { get; set; }
        public string SID { get; set; }
        public string DisplayName { get; set; }
        /// <summary>Whether the item is a folder of other items.</summary>
        public bool IsContainer { get; set; }
    }
}
