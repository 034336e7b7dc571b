/*
 * Base for keyboard-driven control commands, adding lock checks and snapping helpers to the
 * control command pipeline. The adorner service and the snap-line timer are created lazily on
 * first use. Each timer tick resets snapping and stops the timer, so it fires once per start.
 * Dispose stops and unhooks the timer.
 */
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;
using System;

namespace DevExpress.XtraReports.Design.Commands {

	public abstract class KeyCommandExecutor : ControlCommandExecutor {
		const int snapLinesTimerIntervalMagicNumber = 1000;
		AdornerService adornerSerive;
		Timer snapLineTimer;
		protected KeyCommandExecutor(IDesignerHost designerHost) : base(designerHost) { }
		protected AdornerService AdornerService {
			get {
				if(adornerSerive == null)
					adornerSerive = (AdornerService)designerHost.GetService(typeof(AdornerService));
				return adornerSerive;
			}
		}
		protected Timer SnapLineTimer {
			get {
				if(snapLineTimer == null) {
					snapLineTimer = new Timer();
					// Timer intervals are in milliseconds.
					snapLineTimer.Interval = snapLinesTimerIntervalMagicNumber;
					snapLineTimer.Tick += new EventHandler(snapLineTimer_Tick);
				}
				return snapLineTimer;
			}
		}
		protected virtual bool SnapOn(XRControl control) {
			SnappingMode snapMode = control.RootReport.SnappingMode;
			// Snap-to-grid alone is enough; snap lines count only when the control supports them.
			return (snapMode & SnappingMode.SnapToGrid) != 0 ||
				  (snapMode & SnappingMode.SnapLines) != 0 && control.SupportSnapLines;
		}
		protected override bool AllowModifyComponent(System.ComponentModel.IComponent component) {
			// A component must pass the lock service as well as any base rule.
			return LockService.GetInstance(designerHost).CanChangeComponent(component) && base.AllowModifyComponent(component);
		}
		protected bool CanModifyBandBounds(Band parent, Rectangle rect) {
			// Allowed with no band, when the band itself can change, or when the rectangle's
			// bottom stays within the band's current height. In a locked band 50 high, a bottom of
			// 40 passes but 60 fails.
			return parent == null || LockService.GetInstance(designerHost).CanChangeComponent(parent) ||
				rect.Bottom <= parent.HeightF;
		}
		private void snapLineTimer_Tick(object sender, EventArgs e) {
			AdornerService.ResetSnapping();
			snapLineTimer.Stop();
		}
		protected override void Dispose(bool disposing) {
			if(disposing && snapLineTimer != null) {
				snapLineTimer.Stop();
				snapLineTimer.Tick -= new EventHandler(snapLineTimer_Tick);
				snapLineTimer = null;
			}
			base.Dispose(disposing);
		}
	}

}
