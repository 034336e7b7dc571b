/*
 * Decides when an appointment flyout may close as the mouse moves. The flyout may close once the
 * pointer has entered the given bounds and then left them.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraScheduler {
	#region AppointmentFlyoutVisibilityController
	internal class AppointmentFlyoutVisibilityController : IFlyoutPanelPopupControllerEx, IFlyoutPanelPopupController {
		#region Fields
		bool mouseOverTheForm = false;
		readonly Control flyoutContent;
		FlyoutPanelPopupControllerContext context;
		FlyoutPanel panel;
		#endregion
		public AppointmentFlyoutVisibilityController(Control flyoutContent, FlyoutPanel panel) {
			this.flyoutContent = flyoutContent;
			this.panel = panel;
		}
		void IFlyoutPanelPopupControllerEx.SetContext(FlyoutPanelPopupControllerContext context) {
			this.context = context;
		}
		/// <summary>
		/// The flag latches true on first entry and is never reset. A pointer that starts outside
		/// therefore never closes the flyout until it has been inside once.
		/// </summary>
		bool IFlyoutPanelPopupController.AllowCloseOnMouseMove(Rectangle bounds, Point pt) {
			if (!mouseOverTheForm)
				mouseOverTheForm = bounds.Contains(pt);
			return mouseOverTheForm && !bounds.Contains(pt);
		}
	}
	#endregion
}
