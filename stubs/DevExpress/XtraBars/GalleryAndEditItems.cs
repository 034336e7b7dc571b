// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
namespace DevExpress.XtraBars
{
    public class BarEditItem : BarItem
    {
        private object _value;
        public DevExpress.XtraEditors.Repository.RepositoryItem Edit { get; set; }
        public int EditWidth { get; set; }
        public DevExpress.Utils.DefaultBoolean AutoFillWidthInMenu { get; set; }
        /// <summary>The edited value; setting a different one raises EditValueChanged.</summary>
        public object EditValue
        {
            get => _value;
            set { if (Equals(_value, value)) return; _value = value; EditValueChanged?.Invoke(this, System.EventArgs.Empty); }
        }
        public event System.EventHandler EditValueChanged;
    }

    /// <summary>The link of an edit item whose editor is open.</summary>
    public class BarEditItemLink : BarItemLink
    {
        internal BarEditItemLink(BarEditItem item) : base(item, false) { }
        /// <summary>Commits the open editor's value; the stand-in edits the value directly.</summary>
        public void PostEditor() { }
    }

    public class RibbonGalleryBarItem : BarItem
    {
        public DevExpress.XtraBars.Ribbon.InRibbonGallery Gallery { get; } = new DevExpress.XtraBars.Ribbon.InRibbonGallery();
        public event DevExpress.XtraBars.Ribbon.InplaceGalleryEventHandler GalleryInitDropDownGallery;
        public event DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler GalleryItemClick;
        public event DevExpress.XtraBars.Ribbon.GalleryItemCustomDrawEventHandler GalleryCustomDrawItemImage;
        /// <summary>Scrolls the gallery to the item; the stand-in's gallery shows all its items.</summary>
        public void MakeVisible(DevExpress.XtraBars.Ribbon.GalleryItem item) { }
        internal void RaiseItemClick(DevExpress.XtraBars.Ribbon.GalleryItem item) => GalleryItemClick?.Invoke(this, new DevExpress.XtraBars.Ribbon.GalleryItemClickEventArgs(Gallery, item));
        internal void RaiseInitDropDownGallery(DevExpress.XtraBars.Ribbon.InDropDownGallery popup) => GalleryInitDropDownGallery?.Invoke(this, new DevExpress.XtraBars.Ribbon.InplaceGalleryEventArgs(popup));
        internal void RaiseCustomDrawItemImage(DevExpress.XtraBars.Ribbon.GalleryItemCustomDrawEventArgs e) => GalleryCustomDrawItemImage?.Invoke(this, e);
    }

    public class RibbonGalleryBarItemLink : BarItemLink
    {
        internal RibbonGalleryBarItemLink(RibbonGalleryBarItem item) : base(item, false) { GalleryInfo = new DevExpress.XtraBars.Ribbon.ViewInfo.GalleryInfo(item.Gallery); }
        public DevExpress.XtraBars.Ribbon.ViewInfo.GalleryInfo GalleryInfo { get; }
    }
}
