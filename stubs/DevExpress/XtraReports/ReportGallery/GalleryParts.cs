// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The gallery's item kinds and the folder kind each goes in, its saved tree state, reading a dragged item,
// and the extension that keeps the gallery.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraReports.ReportGallery;

namespace DevExpress.XtraReports.ReportGallery
{
    public static class ItemKind
    {
        /// <summary>The folder kinds: an item of kind K goes in a folder of kind K + "Container".</summary>
        public static readonly string[] Containers = { "ReportContainer", "ControlContainer", "StyleContainer", "ComponentContainer" };

        public static bool TryGetContainerKind(string itemKind, out string containerKind)
        {
            containerKind = itemKind + "Container";
            if (System.Array.IndexOf(Containers, containerKind) >= 0) return true;
            containerKind = null;
            return false;
        }

        /// <summary>The ID of the top folder items of the kind go in (a top folder's ID is its kind), or null.</summary>
        public static string GetContainerID(string itemKind)
        {
            string containerKind;
            return TryGetContainerKind(itemKind, out containerKind) ? containerKind : null;
        }
    }

    /// <summary>Which gallery folders were expanded.</summary>
    public class GalleryState
    {
        public List<object> ExpandedIDs { get; } = new List<object>();
    }

    public static class GalleryDataObjectExtensions
    {
        /// <summary>The gallery item carried by the drag data, if any.</summary>
        public static bool TryGetGalleryItem(this IDataObject data, out GalleryItem item)
        {
            item = data?.GetData(typeof(GalleryItem)) as GalleryItem;
            return item != null;
        }
    }
}

namespace DevExpress.XtraReports.Extensions
{
    /// <summary>Keeps the report gallery and its tree state; the stand-in keeps them in memory and builds no components from items.</summary>
    public class ReportGalleryExtension
    {
        public static ReportGalleryExtension Instance { get; set; } = new ReportGalleryExtension();

        Gallery gallery;
        GalleryState state;

        public virtual bool TryLoadGallery(out Gallery gallery)
        {
            gallery = this.gallery;
            return gallery != null;
        }
        public virtual void SaveGallery(Gallery gallery) => this.gallery = gallery;
        public virtual bool TryLoadGalleryState(out GalleryState state)
        {
            state = this.state;
            return state != null;
        }
        public virtual void SaveGalleryState(GalleryState state) => this.state = state;
        /// <summary>The components stored in the item (none in the stand-in).</summary>
        public virtual object CreateComponent(GalleryItem item) => new object[0];
        /// <summary>Whether the components can be stored as a gallery item (never in the stand-in).</summary>
        public virtual bool CanCreateGalleryItem(IEnumerable components) => false;
        /// <summary>The gallery item storing the components (none in the stand-in).</summary>
        public virtual GalleryItem CreateGalleryItem(IEnumerable components) => null;
    }
}
