/*
 * Abstract base for the chart series view galleries. The constructor fixes the gallery layout:
 * four columns, group captions shown, icons without text, no filter and vertical auto-size.
 * FillItems then rebuilds the groups from the subclass's ViewTypeGroups.
 */
namespace DevExpress.XtraReports.UserDesigner.Native {
    internal abstract class ChartSeriesViewItemLogic : GallerySubItemLogic {
        /// <summary>
        /// Read once per FillItems call; each entry becomes one captioned gallery group.
        /// </summary>
        protected abstract DevExpress.XtraCharts.Designer.ViewTypeGroup[] ViewTypeGroups { get; }

        protected override int RowCount {
            get { return 4; }
        }

        protected override string SubItemImagePrefix {
            get {
                return "SeriesView";
            }
        }
        public ChartSeriesViewItemLogic(CommandBarItem commandBarItem, DevExpress.XtraBars.Ribbon.RibbonControl ribbon) : base(commandBarItem, ribbon) {
            Gallery.AllowFilter = false;
            Gallery.AutoSize = DevExpress.XtraBars.Ribbon.GallerySizeMode.Vertical;
            Gallery.ColumnCount = 4;
            Gallery.ShowGroupCaption = true;
            Gallery.ShowItemText = false;
        }
        protected override void FillItems() {
            // Clearing first keeps a repeated call from adding every group a second time.
            Gallery.Groups.Clear();
            foreach(DevExpress.XtraCharts.Designer.ViewTypeGroup viewTypeGroup in ViewTypeGroups) {
                DevExpress.XtraBars.Ribbon.GalleryItemGroup group = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
                group.Caption = viewTypeGroup.Name;
                foreach(DevExpress.XtraCharts.ViewType viewType in viewTypeGroup.ViewTypes) {
                    // Tag holds the ViewType itself, and the tooltip is built from the view's
                    // string id looked up through SeriesViewFactory.
                    DevExpress.XtraBars.Ribbon.GalleryItem item = new DevExpress.XtraBars.Ribbon.GalleryItem() { Tag = viewType, SuperTip = CreateToolTip(DevExpress.XtraCharts.Native.SeriesViewFactory.GetStringID(viewType)) };
                    item.ImageOptions.SvgImage = GetSubItemSvgImage(viewType);
                    item.ImageOptions.SvgImageSize = ImageSize;
                    group.Items.Add(item);
                }
                Gallery.Groups.Add(group);
            }
        }
    }
}
