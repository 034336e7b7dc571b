/*
 * Offers a one-row gallery with one item per SparklineViewType value. Each item is tagged with its
 * value and has a localized tooltip and a 48x48 SVG image. GetValueFromComponent reads the
 * selected sparkline's View.Type, the same type as the tags. A refresh happens when the View
 * property changes or when the property name is null.
 */
namespace DevExpress.XtraReports.UserDesigner.Native {
    using System;
    using System.Drawing;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.Utils;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraReports.Native;
    using DevExpress.Sparkline;
    class SparklineViewItemLogic : GalleryItemLogic {
        public SparklineViewItemLogic(CommandGalleryBarItem galleryBarItem) : base(galleryBarItem) {
            GalleryBarItem.GalleryInitDropDownGallery += OnInitDropDownGallery;
        }
        void OnInitDropDownGallery(object sender, InplaceGalleryEventArgs e) {
            e.PopupGallery.RowCount = 1;
        }
        protected override void FillItems() {
            var gallery = GalleryBarItem.Gallery;
            gallery.Groups.Add(new GalleryItemGroup());
            // Enum.GetValues returns the values sorted by their underlying numbers, which sets the
            // item order.
            foreach(SparklineViewType type in Enum.GetValues(typeof(SparklineViewType))) {
                var item = new GalleryItem { SuperTip = CreateToolTip(DevExpress.Sparkline.Localization.SparklineLocalizationHelper.GetSparklineViewName(type)), Tag = type };
                // The image key uses the command's name as prefix and the view type name as
                // suffix.
                item.ImageOptions.SvgImage = DesignerItemHelper.GetSubItemSvgImage(Command.ToString(), type.ToString());
                item.ImageOptions.SvgImageSize = new Size(48, 48);
                gallery.Groups[0].Items.Add(item);
            }
        }
        protected override object GetValueFromComponent(object component) {
            return ((XRSparkline)component).View.Type;
        }
        protected override bool RefreshOnComponentChanged(object component, string propertyName) {
            // Only the View property is checked, because the type is read from the View object.
            return component is XRSparkline && (propertyName == null || propertyName == "View");
        }
        public override void Dispose() {
            GalleryBarItem.GalleryInitDropDownGallery -= OnInitDropDownGallery;
            base.Dispose();
        }
    }
}
