// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System.Collections.Generic;

namespace DevExpress.XtraReports.ReportGallery
{
    /// <summary>The report gallery the gallery services hand to their callbacks.</summary>
    public class Gallery
    {
        public List<GalleryItem> Items { get; } = new List<GalleryItem>();

        /// <summary>One top folder per kind of item a folder can hold.</summary>
        public static IEnumerable<GalleryItem> CreateRootItems()
        {
            foreach (string kind in ItemKind.ContainerKinds)
                yield return new GalleryItem { ID = kind, DisplayName = kind, ItemKind = kind, IsContainer = true };
        }

        /// <summary>Replaces the gallery's items with the given ones.</summary>
        public void CopyFrom(IEnumerable<GalleryItem> items)
        {
            var copy = new List<GalleryItem>(items);
            Items.Clear();
            Items.AddRange(copy);
        }
    }
}
