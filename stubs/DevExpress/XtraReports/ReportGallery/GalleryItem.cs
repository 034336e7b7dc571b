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
        /// <summary>Whether the item is a folder of other items: its kind is a folder kind.</summary>
        public bool IsContainer => AnyKind(ReportGallery.ItemKind.Containers);
        /// <summary>What the item holds ("Report", "Control", "Style", "Component", or a "...Container" folder kind).</summary>
        public string ItemKind { get; set; }
        /// <summary>Whether the item is a top folder (one in no other folder).</summary>
        public bool IsRootContainer => IsContainer && string.IsNullOrEmpty(SID);
        /// <summary>Whether the item is the folder the other one lies in.</summary>
        public bool IsParentOf(GalleryItem item) => item != null && item.SID == ID;
        /// <summary>The data the item stores (a report item: its layout).</summary>
        public byte[] Content { get; set; }
        /// <summary>Whether the item is of one of the kinds.</summary>
        public bool AnyKind(string[] kinds) => System.Array.IndexOf(kinds, ItemKind) >= 0;
    }
}
