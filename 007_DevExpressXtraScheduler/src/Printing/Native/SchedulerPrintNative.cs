/*
 * Holds the printing system, link and a graphics context used while printing a scheduler, and
 * rebuilds the link's document when the printing system reports a page-settings or margin change.
 * Dispose undoes what the constructor sets up. The three brick classes each keep the appointment
 * view info they were created for and expose it through ISchedulerBrick. Brush and separable
 * bricks report themselves separable only when that view info is present. Label bricks never do.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Localization;
using DevExpress.XtraScheduler.Office.Implementation;
using DevExpress.XtraScheduler.Office.Native;
using DevExpress.XtraScheduler.Printing.Localization;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraPrinting.NativeBricks;
namespace DevExpress.XtraScheduler.Printing.Native {
	#region SchedulerPrinterParameters
	public class SchedulerPrinterParameters : IDisposable {
		IPrintingSystem ps;
		ILink link;
		GraphicsInfo gInfo;
		public SchedulerPrinterParameters(IPrintingSystem ps, ILink link) {
			this.ps = ps;
			this.link = link;
			this.gInfo = new GraphicsInfo();
			this.gInfo.AddGraphics(null);
			// The printing system keeps a reference to this object through the handler until
			// Dispose removes it, so Dispose must be called once the parameters are no longer
			// needed.
			ps.AfterChange += new ChangeEventHandler(OnPrintingSystem_AfterChange);
		}
		public IPrintingSystem PS { get { return ps; } }
		public ILink Link { get { return link; } }
		public GraphicsInfo GInfo { get { return gInfo; } }
		#region IDisposable implementation 
		public void Dispose() {
			// A fresh delegate still removes the handler because delegates compare equal by target
			// and method.
			ps.AfterChange -= new ChangeEventHandler(OnPrintingSystem_AfterChange);
			if (gInfo != null)
				gInfo.ReleaseGraphics();
			// After Dispose, GInfo returns null, and a second Dispose skips the release.
			gInfo = null;
		}
		void OnPrintingSystem_AfterChange(object sender, ChangeEventArgs e) {
			if (ps == null || link == null)
				return;
			string eventName = e.EventName;
			// Any other change event is ignored, so only these two event names rebuild the
			// document.
			if (eventName == "PageSettingsChanged" || eventName == "AfterMarginsChange") {
				((LinkBase)link).Margins = ((PrintingSystemBase)ps).PageMargins;
				link.CreateDocument();
			}
		}
		#endregion
	}
	#endregion
	#region SchedulerBrushBrick
	public class SchedulerBrushBrick : BrushBrick, ISchedulerBrick { 
		AppointmentViewInfo viewInfo;
		public SchedulerBrushBrick(AppointmentViewInfo viewInfo, Brush brush)
			: base(brush) {
			this.viewInfo = viewInfo;
		}
		public override bool SeparableHorz { get { return viewInfo != null; } }
		public override bool SeparableVert { get { return viewInfo != null; } }
		#region ISchedulerBrick Members
		public AppointmentViewInfo ViewInfo { get { return viewInfo; } }
		#endregion
	}
	#endregion
	#region SchedulerLabelBrick
	public class SchedulerLabelBrick: LabelBrick, ISchedulerBrick {
		AppointmentViewInfo viewInfo;
		public SchedulerLabelBrick(AppointmentViewInfo viewInfo) {
			this.viewInfo = viewInfo;
		}
		/// <summary>
		/// Unlike the other two bricks, this answer does not depend on whether view info is
		/// present.
		/// </summary>
		public override bool SeparableVert { get { return false; } }
		public override bool SeparableHorz { get { return false; } }
		#region ISchedulerBrick Members
		public AppointmentViewInfo ViewInfo { get { return viewInfo; } }
		#endregion
	}
	#endregion
	#region SchedulerSeparableBrick
	public class SchedulerSeparableBrick : SeparableBrick, ISchedulerBrick {
		AppointmentViewInfo viewInfo;
		public SchedulerSeparableBrick(AppointmentViewInfo viewInfo)
			: base() {
			this.viewInfo = viewInfo;
		}
		public override bool SeparableHorz { get { return viewInfo != null; } }
		public override bool SeparableVert { get { return viewInfo != null; } }
		#region ISchedulerBrick Members
		public AppointmentViewInfo ViewInfo { get { return viewInfo; } }
		#endregion
	}
	#endregion
}
