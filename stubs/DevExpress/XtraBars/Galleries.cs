// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Ribbon galleries: gallery items in groups, the in-ribbon and drop-down galleries, the gallery bar item.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon.Gallery;

namespace DevExpress.XtraBars.Ribbon.Gallery
{
    public enum ShowScrollBar { Auto, Show, Hide }
    public enum ItemCheckMode { None, Single, SingleRadio, OnlyOne }
}

namespace DevExpress.Utils
{
    public class StateAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }

}

namespace DevExpress.Utils.Drawing
{
    public enum ImageLayoutMode { Default, Stretch, ZoomInside, ZoomOutside, Squeeze, StretchHorizontal, StretchVertical, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum GallerySizeMode { None, Vertical, Both }

    public class BaseGalleryAppearances
    {
        public StateAppearances ItemCaptionAppearance { get; } = new StateAppearances();
        public StateAppearances ItemDescriptionAppearance { get; } = new StateAppearances();
    }

    public class GalleryItemImageOptions
    {
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public class GalleryItem
    {
        public GalleryItem() { }
        public string Caption { get; set; }
        public string Description { get; set; }
        public string Hint { get; set; }
        public object Tag { get; set; }
        public bool Checked { get; set; }
        public bool Visible { get; set; } = true;
        public SuperToolTip SuperTip { get; set; }
        public GalleryItemImageOptions ImageOptions { get; } = new GalleryItemImageOptions();
    }

    public class GalleryItemCollection : Collection<GalleryItem>
    {
        public void AddRange(GalleryItem[] items) { foreach (var i in items) Add(i); }
    }

    public class GalleryItemGroup
    {
        public GalleryItemGroup() { }
        public string Caption { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public GalleryItemCollection Items { get; } = new GalleryItemCollection();
    }

    public class GalleryItemGroupCollection : Collection<GalleryItemGroup>
    {
        public void AddRange(GalleryItemGroup[] groups) { foreach (var g in groups) Add(g); }
    }

    public class GalleryItemClickEventArgs : EventArgs
    {
        public GalleryItemClickEventArgs(BaseGallery gallery, GalleryItem item) { Gallery = gallery; Item = item; }
        public BaseGallery Gallery { get; }
        public GalleryItem Item { get; }
    }
    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);

    /// <summary>The items of a gallery in groups, and how they are laid out.</summary>
    public class BaseGallery
    {
        public GalleryItemGroupCollection Groups { get; } = new GalleryItemGroupCollection();
        public BaseGalleryAppearances Appearance { get; } = new BaseGalleryAppearances();
        public int ColumnCount { get; set; }
        public int RowCount { get; set; }
        public Size ImageSize { get; set; }
        public bool ShowItemText { get; set; }
        public bool ShowItemImage { get; set; } = true;
        public bool ShowGroupCaption { get; set; } = true;
        public bool DrawImageBackground { get; set; } = true;
        public GallerySizeMode AutoSize { get; set; }
        public bool AllowFilter { get; set; } = true;
        public int MaxItemWidth { get; set; }
        /// <summary>
        /// This is only stored here, and setting Checked on an item never changes any other item;
        /// in DevExpress this mode decides how clicking an item changes which items of the gallery
        /// are checked.
        /// </summary>
        public ItemCheckMode ItemCheckMode { get; set; }
        public DevExpress.Utils.Drawing.ImageLayoutMode ItemImageLayout { get; set; }
        public Locations ItemImageLocation { get; set; }
        public ShowScrollBar ShowScrollBar { get; set; }
        public DefaultBoolean ScaleImages { get; set; }
        /// <summary>
        /// Both are empty here, so each change to the gallery applies at once; in DevExpress,
        /// BeginUpdate holds back the gallery's redraws until the matching EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }

    public class GalleryItemCustomDrawEventArgs : EventArgs
    {
        public GalleryItemCustomDrawEventArgs(DevExpress.Utils.Drawing.GraphicsCache cache, GalleryItem item, Rectangle bounds) { Cache = cache; Item = item; Bounds = bounds; }
        public DevExpress.Utils.Drawing.GraphicsCache Cache { get; }
        public GalleryItem Item { get; }
        public Rectangle Bounds { get; }
        public bool Handled { get; set; }
    }
    public delegate void GalleryItemCustomDrawEventHandler(object sender, GalleryItemCustomDrawEventArgs e);

    public class InRibbonGallery : BaseGallery { }

    public class InDropDownGallery : BaseGallery
    {
        public bool SynchWithInRibbonGallery { get; set; }
    }

    public class InplaceGalleryEventArgs : EventArgs
    {
        public InplaceGalleryEventArgs(InDropDownGallery popupGallery) { PopupGallery = popupGallery; }
        public InDropDownGallery PopupGallery { get; }
    }
    public delegate void InplaceGalleryEventHandler(object sender, InplaceGalleryEventArgs e);

    /// <summary>A drop-down that shows a gallery under a bar item.</summary>
    public class GalleryDropDown : Component
    {
        public InDropDownGallery Gallery { get; } = new InDropDownGallery();
        public RibbonControl Ribbon { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public event CancelEventHandler BeforePopup;
        public event GalleryItemClickEventHandler GalleryItemClick;

        /// <summary>Runs BeforePopup; false when a handler cancelled the popup.</summary>
        internal bool RaiseBeforePopup() { var e = new CancelEventArgs(); BeforePopup?.Invoke(this, e); return !e.Cancel; }
        internal void RaiseItemClick(GalleryItem item) => GalleryItemClick?.Invoke(this, new GalleryItemClickEventArgs(Gallery, item));
    }
}

namespace DevExpress.XtraBars.Ribbon.ViewInfo
{
    public class GalleryInfo
    {
        internal GalleryInfo(BaseGallery gallery) { Gallery = gallery; }
        private BaseGallery Gallery { get; }
        /// <summary>The columns shown; the stand-in shows the gallery's own count.</summary>
        public int RealColCount => Gallery.ColumnCount;
    }
}
