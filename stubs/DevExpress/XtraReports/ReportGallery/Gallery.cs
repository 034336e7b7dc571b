// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System.Collections.Generic;
using System.IO;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraReports.ReportGallery
{
    /// <summary>The report gallery the gallery services hand to their callbacks.</summary>
    public class Gallery
    {
        public List<GalleryItem> Items { get; } = new List<GalleryItem>();

        /// <summary>One top folder per kind of item a folder can hold.</summary>
        public static IEnumerable<GalleryItem> CreateRootItems()
        {
            foreach (string kind in ItemKind.Containers)
                yield return new GalleryItem { ID = kind, DisplayName = kind, ItemKind = kind };
        }

        /// <summary>Replaces the gallery's items with the given ones.</summary>
        public void CopyFrom(IEnumerable<GalleryItem> items)
        {
            var copy = new List<GalleryItem>(items);
            Items.Clear();
            Items.AddRange(copy);
        }

        /// <summary>A new item ID, unused in any gallery.</summary>
        public string GetNextID() => System.Guid.NewGuid().ToString("N");

        /// <summary>Writes the items as XML.</summary>
        public void SaveTo(Stream stream) => XRXmlSerializerFactory.CreateSerializer(typeof(List<GalleryItem>)).Serialize(stream, Items);

        /// <summary>The gallery whose items SaveTo wrote.</summary>
        public static Gallery CreateFrom(Stream stream)
        {
            var gallery = new Gallery();
            gallery.Items.AddRange((List<GalleryItem>)XRXmlSerializerFactory.CreateSerializer(typeof(List<GalleryItem>)).Deserialize(stream));
            return gallery;
        }
    }
}
