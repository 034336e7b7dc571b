// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The design ribbon controller (its ribbon, print ribbon controller and current design panel) and the
// command tables shared by the designer's bar item logics.
using System;
using System.ComponentModel;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPrinting.Preview;

namespace DevExpress.XtraReports.UserDesigner
{
    public class XRDesignRibbonController : Component
    {
        private XRDesignPanel _panel;
        public RibbonControl RibbonControl { get; set; }
        public PrintRibbonController PrintRibbonController { get; set; }

        /// <summary>The design panel the ribbon works on; setting another raises DesignPanelChanged.</summary>
        public XRDesignPanel XRDesignPanel
        {
            get => _panel;
            set { if (_panel == value) return; DesignPanelChanging?.Invoke(this, EventArgs.Empty); _panel = value; DesignPanelChanged?.Invoke(this, EventArgs.Empty); }
        }

        public event EventHandler DesignPanelChanged;
        public event EventHandler DesignPanelChanging;
        public XRDesignDockManager XRDesignDockManager { get; set; }
        public DevExpress.XtraReports.UserDesigner.Native.XRDesignRibbonItemsLogic RibbonItemsLogic { get; set; }
    }
}

namespace DevExpress.XtraReports.UserDesigner.Native
{
    /// <summary>Keeps a bar manager's designer items in step with the design panel: the zoom item and the toolbox controller.</summary>
    public class XRDesignItemsLogicBase : IDisposable
    {
        private IToolboxController _toolboxController;

        private XRDesignPanel _panel;
        protected XRDesignItemsLogicBase(DevExpress.XtraBars.BarManager manager, IServiceProvider serviceProvider) { Manager = manager; ServiceProvider = serviceProvider; }
        protected XRDesignItemsLogicBase(DevExpress.XtraBars.BarManager manager, XRDesignRibbonController controller) { Manager = manager; Controller = controller; }

        /// <summary>The ribbon controller the items belong to (null for a bar manager's items).</summary>
        protected XRDesignRibbonController Controller { get; }
        protected DevExpress.XtraBars.BarEditItem FontNameEdit { get; set; }
        protected DevExpress.XtraBars.BarEditItem FontSizeEdit { get; set; }
        protected DevExpress.XtraEditors.Repository.RepositoryItemComboBox FontNameBox { get; set; }
        protected DevExpress.XtraEditors.Repository.RepositoryItemComboBox FontSizeBox { get; set; }

        /// <summary>Finishes setting the items up once the manager's items exist.</summary>
        public void EndInit() => EndInitCore();
        protected virtual void EndInitCore() { InitFontControls(); InitZoomItem(); }
        protected virtual void InitFontControls() { }

        /// <summary>The manager's items that carry the command.</summary>
        public DevExpress.XtraBars.BarItem[] GetBarItemsByReportCommand(ReportCommand command) => GetBarItemsByReportCommand(Manager, command);

        public static DevExpress.XtraBars.BarItem[] GetBarItemsByReportCommand(DevExpress.XtraBars.BarManager manager, ReportCommand command)
        {
            var items = new System.Collections.Generic.List<DevExpress.XtraBars.BarItem>();
            if (manager != null) foreach (var item in manager.Items) if (item is ISupportReportCommand c && c.Command == command) items.Add(item);
            return items.ToArray();
        }

        /// <summary>Whether the command's item is a check item; the stand-in's command items are all buttons.</summary>
        public static bool IsCheckItemCommand(ReportCommand command) => false;

        public DevExpress.XtraBars.BarManager Manager { get; }
        protected IServiceProvider ServiceProvider { get; }
        /// <summary>The design panel the items work on.</summary>
        public XRDesignPanel XRDesignPanel { get => _panel ?? Controller?.XRDesignPanel; set => _panel = value; }
        /// <summary>The zoom service of the design panel (null when it has none).</summary>
        protected DevExpress.XtraReports.Design.ZoomService ZoomService => XRDesignPanel?.GetService(typeof(DevExpress.XtraReports.Design.ZoomService)) as DevExpress.XtraReports.Design.ZoomService;
        /// <summary>The controller of the toolbox items, made on first use.</summary>
        protected IToolboxController ToolboxController => _toolboxController ?? (_toolboxController = CreateToolboxController(Manager));

        protected virtual void InitZoomItem() { }
        protected virtual IToolboxController CreateToolboxController(DevExpress.XtraBars.BarManager manager) => null;

        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
        protected virtual void Dispose(bool disposing)
        {
            if (disposing && _toolboxController != null) { _toolboxController.Dispose(); _toolboxController = null; }
        }

        private static readonly ReportCommand[] GallerySubItemCommands =
        {
            ReportCommand.BorderWidth, ReportCommand.PageSize, ReportCommand.PageOrientation, ReportCommand.PageMargins,
            ReportCommand.ChartAddSeriesViewBar, ReportCommand.ChartAddSeriesViewArea, ReportCommand.ChartAddSeriesViewLine,
            ReportCommand.ChartAddSeriesViewRange, ReportCommand.ChartAddSeriesViewPieAndDoughnut, ReportCommand.ChartAddSeriesViewRadarAndPolar,
            ReportCommand.ChartAddSeriesViewOther, ReportCommand.ChartPaletteName, ReportCommand.PivotGridAddField,
        };

        private static readonly ReportCommand[] ColorPopupCommands = { ReportCommand.ForeColor, ReportCommand.BackColor, ReportCommand.BorderColor, ReportCommand.PageColor };

        /// <summary>Whether the command's bar item picks a color from a popup.</summary>
        public static bool IsColorPopupCommand(ReportCommand command) => Array.IndexOf(ColorPopupCommands, command) >= 0;

        /// <summary>Whether the command's bar item opens a gallery of sub-items.</summary>
        public static bool IsGallerySubItemCommands(ReportCommand command) => Array.IndexOf(GallerySubItemCommands, command) >= 0;
    }
}

namespace DevExpress.XtraPrinting.Preview
{
    /// <summary>The controller of a print preview ribbon.</summary>
    public class PrintRibbonController : Component
    {
        public RibbonControl RibbonControl { get; set; }
    }
}
