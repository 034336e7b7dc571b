/*
 * Provides a two-row gallery of shapes, with one item per id in ShapeFactory.ShapeNamesIds and its
 * sample image. Both overridden flags return false, which opts this gallery out of the base
 * class's component-changed and selection-changed handling.
 */
namespace DevExpress.XtraReports.UserDesigner.Native {
    using System;
    using System.Drawing;
    using DevExpress.Utils;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraPrinting.Shape.Native;
    using DevExpress.XtraPrinting.Native;
    class ShapeTypeItemLogic : GalleryItemLogic {
        protected override bool UseComponentChangedLogic { get { return false; } }
        protected override bool UseSelectionChangedLogic { get { return false; } }
        public ShapeTypeItemLogic(CommandGalleryBarItem galleryBarItem)
            : base(galleryBarItem) {
            GalleryBarItem.GalleryInitDropDownGallery += OnInitDropDownGallery;
        }
        void OnInitDropDownGallery(object sender, InplaceGalleryEventArgs e) {
            e.PopupGallery.RowCount = 2;
        }
        protected override void FillItems() {
            var gallery = GalleryBarItem.Gallery;
            gallery.Groups.Add(new GalleryItemGroup());
            // Each item's Tag is the shape id, and its tooltip is that id's display name.
            foreach(var key in ShapeFactory.ShapeNamesIds) {
                var item = new GalleryItem { Tag = key, SuperTip = CreateToolTip(DisplayTypeNameHelper.GetDisplayTypeName(key)) };
                // The image is taken by the id's position in ShapeNamesIds, so SampleImages must
                // list its images in the same order.
                int index = Array.IndexOf(ShapeFactory.ShapeNamesIds, key);
                item.ImageOptions.Image = ShapeFactory.SampleImages.Images[index];
                gallery.Groups[0].Items.Add(item);
            }
        }
        public override void Dispose() {
            GalleryBarItem.GalleryInitDropDownGallery -= OnInitDropDownGallery;
            base.Dispose();
        }
    }
}
