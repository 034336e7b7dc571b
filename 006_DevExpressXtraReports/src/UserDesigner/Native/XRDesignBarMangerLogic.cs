/*
 * Bar-manager design logic that sets up an assigned zoom item once a design panel exists and
 * supplies a ToolboxBarController, whose serialization preparation it exposes.
 */
using System;
using DevExpress.XtraBars;
using DevExpress.XtraReports.Design;

namespace DevExpress.XtraReports.UserDesigner.Native {
	public class XRDesignBarMangerLogic : XRDesignItemsLogicBase {
		#region prop
		XRZoomBarEditItem zoomItem;
		internal XRZoomBarEditItem ZoomItem {
			get { return zoomItem; }
			set { zoomItem = value; }
		}
		#endregion
		public XRDesignBarMangerLogic(BarManager manager, IServiceProvider serviceProvider)
			: base(manager, serviceProvider) { }
		protected override void InitZoomItem() {
			// Skipped until both the zoom item and the panel are present; the zoom service is
			// attached only when it is available.
			if(zoomItem != null && XRDesignPanel != null) {
				zoomItem.Init();
				if(ZoomService != null) {
					zoomItem.SetZoomService(ZoomService);
				}
			}
		}
		/// <summary>
		/// The cast relies on CreateToolboxController returning a ToolboxBarController; an override
		/// returning another type would make this throw.
		/// </summary>
		public void PrepareSerialization() {
			((ToolboxBarController)ToolboxController).PrepareSerialization();
		}
		protected override IToolboxController CreateToolboxController(BarManager manager) {
			return new ToolboxBarController(manager);
		}
	}
}
