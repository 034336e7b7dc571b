/*
 * Treats a flat gallery list as a tree, where an item's SID holds the ID of its parent.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.ReportGallery;
using System.Linq;

namespace DevExpress.XtraReports.Design.ReportGallery {
    static class GalleryItemExtensions {
        public static bool IsParentOf(this GalleryItem parentItem, GalleryItem item) {
            return string.Equals(parentItem.ID, item.SID);
        }
        /// <summary>
        /// Yields every descendant, each after its own descendants. For A → B → C it yields C and
        /// then B, never A itself. A null gallery yields nothing.
        /// </summary>
        public static IEnumerable<GalleryItem> GetNestedItems(this GalleryItem item, IEnumerable<GalleryItem> gallery) {
            if(gallery != null) {
                var childGalleryItems = gallery.Where((gi) => item.IsParentOf(gi));
                foreach(var gi in childGalleryItems) {
                    foreach(var giNested in gi.GetNestedItems(gallery))
                        yield return giNested;
                    yield return gi;
                }
            }
        }
    }
}
