/*
 * Fills a ribbon gallery with chart appearance previews for the selected chart, with one item for
 * each appearance and base color number. It subscribes to selection and component change events
 * while a design panel is active, and tracks the palette and appearance repository of the primary
 * selected chart, or of the chart that owns a selected chart element. Whenever either of these
 * differs from the cached value, the gallery is cleared and refilled. Each item is tagged with an
 * appearance name and base color number pair, the same shape GetValueFromComponent returns.
 */
namespace DevExpress.XtraReports.UserDesigner.Native {
    using System;
    using System.Text;
    using System.Drawing;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.Utils;
    using DevExpress.XtraCharts;
    using DevExpress.XtraReports.UI;
    using System.ComponentModel.Design;
    using System.Windows.Forms;
    using DevExpress.XtraBars.Ribbon.Gallery;
    using System.ComponentModel;
    class ChartAppearanceNameItemLogic : GalleryItemLogic {
        /// <summary>
        /// Null until a chart is first selected or changed. FillItems and
        /// GetPopupGalleryColumnCount dereference both fields, and Init is empty, so items are only
        /// built through RefreshItems.
        /// </summary>
        AppearanceRepository appearanceRepository;
        Palette currentPalette;
        public ChartAppearanceNameItemLogic(CommandGalleryBarItem galleryBarItem) : base(galleryBarItem) {
        }
        /// <summary>
        /// One column per base color plus one for the "same color palette" entry at index 0, so
        /// each row holds one appearance's variants. For example, a palette with 6 colors gives 7
        /// columns.
        /// </summary>
        protected override int GetPopupGalleryColumnCount() {
            return currentPalette.Count + 1;
        }
        protected override void OnDesignPanelActivated(object sender, EventArgs e) {
            base.OnDesignPanelActivated(sender, e);
            if(SelectionService != null) {
                SelectionService.SelectionChanged += OnSelectionChanged;
            }
            if(this.ChangeService != null) {
                ChangeService.ComponentChanged += OnComponentChanged;
            }
        }
        /// <summary>
        /// Gets the services from the deactivating panel passed as sender rather than from the
        /// properties, so the handlers are removed from the services they were attached to.
        /// </summary>
        protected override void OnDesignPanelDeactivated(object sender, EventArgs e) {
            XRDesignPanel panel = (XRDesignPanel)sender;
            IComponentChangeService changeService = panel.GetService<IComponentChangeService>();
            ISelectionService selectionService = panel.GetService<ISelectionService>();
            if(changeService != null) {
                changeService.ComponentChanged -= OnComponentChanged;
            }
            if(selectionService != null) {
                selectionService.SelectionChanged -= OnSelectionChanged;
            }
        }
        void OnSelectionChanged(object sender, EventArgs e) {
            if(BarItem.Enabled) {
                // Accepts either a selected chart or a selected chart element whose Parent is a
                // chart.
                XRChart chart = SelectionService.PrimarySelection as XRChart ?? ((SelectionService.PrimarySelection as XtraCharts.Design.FakeComponent)?.Parent as XRChart);
                // Palettes are compared by reference, so reselecting a chart that uses the same
                // palette does not rebuild the gallery.
                if(chart != null && chart.PaletteRepository[chart.PaletteName] != currentPalette) {
                    currentPalette = chart.PaletteRepository[chart.PaletteName];
                    appearanceRepository = chart.AppearanceRepository;
                    RefreshItems();
                }
            }
        }
        void OnComponentChanged(object sender, ComponentChangedEventArgs e) {
            XRChart chart = e.Component as XRChart;
            // Only changes to the primary selected chart matter, since the gallery reflects that
            // chart alone.
            if(chart != null && SelectionService != null && SelectionService.PrimarySelection == e.Component) {
                // Either a new appearance repository or a new palette invalidates the previews.
                if(chart.AppearanceRepository != appearanceRepository || chart.PaletteRepository[chart.PaletteName] != currentPalette) {
                    currentPalette = chart.PaletteRepository[chart.PaletteName];
                    appearanceRepository = chart.AppearanceRepository;
                    RefreshItems();
                }
            }
        }
        public override void Init() {
        }
        void RefreshItems() {
            ClearItems();
            FillItems();
        }
        /// <summary>
        /// Empties each group's items before removing the groups themselves.
        /// </summary>
        void ClearItems() {
            foreach(var galleryItemGroup in Gallery.Groups) {
                galleryItemGroup.Items.Clear();
            }
            Gallery.Groups.Clear();
        }
        protected override void FillItems() {
            var gallery = Gallery;
            gallery.BeginUpdate();
            gallery.Groups.Add(new GalleryItemGroup());
            foreach(ChartAppearance appearance in appearanceRepository) { 
                // A predefined palette shows only appearances that have no palette name or are
                // bound to that palette; a custom palette shows all appearances.
                if(!currentPalette.Predefined || String.IsNullOrEmpty(appearance.PaletteName) || appearance.PaletteName == currentPalette.Name) {
                    // The bound is inclusive: i = 0 is the same-color entry and 1..Count are base
                    // colors, so a 4-color palette yields 5 items per appearance.
                    for(int i = 0; i <= currentPalette.Count; i++) {
                        var text = i == 0 ? XtraCharts.Localization.ChartLocalizer.GetString(XtraCharts.Localization.ChartStringId.MlgSeriesNametheSameColorPalette) : string.Format(XtraCharts.Localization.ChartLocalizer.GetString(XtraCharts.Localization.ChartStringId.MlgSeriesNameBaseColor), i);
                        var item = new GalleryItem {
                            SuperTip = CreateToolTip(string.Format("{0} ({1})", appearance.Name, text)),
                            Tag = new Tuple<string, int>(appearance.Name, i)
                        };
                        // The source preview is disposed once GetFinalImage has copied the part it
                        // needs.
                        Image image = AppearanceImageHelper.CreateImage(ViewType.Bar, appearanceRepository[appearance.Name], currentPalette, i);
                        item.ImageOptions.Image = GetFinalImage(image);
                        image.Dispose();
                        gallery.Groups[0].Items.Add(item);
                    }
                }
            }
            gallery.EndUpdate();
        }
        /// <summary>
        /// Copies the 73x43 region starting at (4, 4) of the preview into a new bitmap, which drops
        /// a 4-pixel margin on the top and left.
        /// </summary>
        Image GetFinalImage(Image originalImage) {
            var image = new Bitmap(73, 43);
            var sourceBounds = new Rectangle(4, 4, 73, 43);
            using(Graphics g = Graphics.FromImage(image)) {
                g.DrawImage(originalImage, new Rectangle(0, 0, 73, 43), sourceBounds, GraphicsUnit.Pixel);
            }
            return image;
        }
        protected override object GetValueFromComponent(object component) {
            // Returns null when the component is neither a chart nor an element owned by one.
            XRChart chart = component as XRChart ?? (component as XtraCharts.Design.FakeComponent)?.Parent as XRChart;
            if(chart == null)
                return null;
            return new Tuple<string, int>(chart.AppearanceName, chart.PaletteBaseColorNumber);
        }
        protected override bool RefreshOnComponentChanged(object component, string propertyName) {
            return component is XRChart && (propertyName == null || propertyName == "AppearanceName" || propertyName == nameof(XRChart.PaletteName) || propertyName == nameof(XRChart.PaletteBaseColorNumber));
        }
    }
}
