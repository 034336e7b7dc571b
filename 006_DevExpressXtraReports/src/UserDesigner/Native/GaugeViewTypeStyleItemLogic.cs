/*
 * Offers a one-row ribbon gallery of seven gauge type and style pairs. Each item is tagged with
 * its pair and shows an SVG image chosen by the style name. GetValueFromComponent builds the same
 * kind of pair from the selected gauge, and a refresh happens when the view type or view style
 * changes. The drop-down row handler is attached in the constructor and detached in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraBars.Ribbon;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Native;
using DevExpress.XtraGauges.Core.Customization;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.UserDesigner.Native {
    class GaugeViewTypeStyleItemLogic : GalleryItemLogic {
        /// <summary>
        /// Prefix combined with the style name to look up each item's SVG image.
        /// </summary>
        protected string SubItemImagePrefix { get { return "GaugeStyle"; } }

        /// <summary>
        /// Item order in the gallery: two linear styles, then five circular styles.
        /// </summary>
        static List<Tuple<DashboardGaugeType, DashboardGaugeStyle>> typeStyleItems = new List<Tuple<DashboardGaugeType, DashboardGaugeStyle>> {
            Tuple.Create(DashboardGaugeType.Linear, DashboardGaugeStyle.Vertical),
            Tuple.Create(DashboardGaugeType.Linear, DashboardGaugeStyle.Horizontal),
            Tuple.Create(DashboardGaugeType.Circular, DashboardGaugeStyle.Full),
            Tuple.Create(DashboardGaugeType.Circular, DashboardGaugeStyle.QuarterLeft),
            Tuple.Create(DashboardGaugeType.Circular, DashboardGaugeStyle.QuarterRight),
            Tuple.Create(DashboardGaugeType.Circular, DashboardGaugeStyle.ThreeFourth),
            Tuple.Create(DashboardGaugeType.Circular, DashboardGaugeStyle.Half)
        };

        public GaugeViewTypeStyleItemLogic(CommandGalleryBarItem galleryBarItem) : base(galleryBarItem) {
            GalleryBarItem.GalleryInitDropDownGallery += OnInitDropDownGallery;
        }
        void OnInitDropDownGallery(object sender, InplaceGalleryEventArgs e) {
            e.PopupGallery.RowCount = 1;
        }
        protected override void FillItems() {
            var gallery = GalleryBarItem.Gallery;
            gallery.Groups.Add(new GalleryItemGroup());
            foreach(var typeStyle in typeStyleItems) {
                var item = new GalleryItem { SuperTip = CreateToolTip(GetItemCaptionText(typeStyle)), Tag = typeStyle };
                // Only the style name enters the image key, for example "Full" with the
                // "GaugeStyle" prefix. This works because no two pairs in typeStyleItems share a
                // style.
                item.ImageOptions.SvgImage = DesignerItemHelper.GetSubItemSvgImage(SubItemImagePrefix, typeStyle.Item2.ToString());
                // Sets a fixed 48x48 display size for each SVG image.
                item.ImageOptions.SvgImageSize = new Size(48, 48);
                gallery.Groups[0].Items.Add(item);
            }
        }
        /// <summary>
        /// Joins the display names of the type and the style with a space.
        /// </summary>
        string GetItemCaptionText(Tuple<DashboardGaugeType, DashboardGaugeStyle> value) {
            return string.Format("{0} {1}", DisplayTypeNameHelper.GetDisplayTypeName(value.Item1), DisplayTypeNameHelper.GetDisplayTypeName(value.Item2));
        }
        /// <summary>
        /// Tuple.Create yields a Tuple, whose equality compares its items by value, so a fresh pair
        /// can equal an item's tag.
        /// </summary>
        protected override object GetValueFromComponent(object component) {
            XRGauge gauge = (XRGauge)component;
            return Tuple.Create(gauge.ViewType, gauge.ViewStyle);
        }
        protected override bool RefreshOnComponentChanged(object component, string propertyName) {
            // Either half of the pair, or a null property name meaning any property, triggers a
            // refresh.
            return component is XRGauge && (propertyName == null || propertyName == nameof(XRGauge.ViewType) || propertyName == nameof(XRGauge.ViewStyle));
        }
        public override void Dispose() {
            GalleryBarItem.GalleryInitDropDownGallery -= OnInitDropDownGallery;
            base.Dispose();
        }
    }
}
