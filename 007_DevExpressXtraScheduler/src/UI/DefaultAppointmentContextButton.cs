/*
 * Base for appointment context buttons. It loads a small glyph from the resources of the assembly
 * that defines Appointment, and turns a raw click into a typed call carrying the control and the
 * clicked appointment's view info. Subclasses override the typed overload, which does nothing by
 * default.
 */
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraScheduler.Commands;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Internal;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraScheduler.Services;
namespace DevExpress.XtraScheduler.UI {
	public abstract class DefaultAppointmentContextButton : SchedulerContextButton {
		protected static Image LoadImage(string imageName) {
			// Static so subclasses can call it from their static image fields.
			return ResourceImageHelper.CreateImageFromResources(ResourceImageLoader.GetSmallImageName(imageName), typeof(Appointment).Assembly);
		}
		protected DefaultAppointmentContextButton(Image image) {
			Glyph = image;
		}
		internal virtual void OnContextButtonClick(object sender, ContextItemClickEventArgs e) {
			AppointmentViewInfo viewInfo = e.DataItem as AppointmentViewInfo;
			SchedulerControl control = sender as SchedulerControl;
			// The click is dropped when the sender is not a SchedulerControl or the data item is
			// not an AppointmentViewInfo, so the typed overload always gets both arguments
			// non-null.
			if (viewInfo == null || control == null)
				return;
			OnContextButtonClick(control, viewInfo);
		}
		internal virtual void OnContextButtonClick(SchedulerControl control, AppointmentViewInfo viewInfo) {
		}
	}
}
