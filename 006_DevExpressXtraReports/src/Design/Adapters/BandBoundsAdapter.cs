/*
 * Applies a designer resize of a band by changing only the band's height.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Native;
using DevExpress.Utils;
using System.ComponentModel.Design;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.Design.View;
using DevExpress.Utils.Diagnostics;

namespace DevExpress.XtraReports.Design.Adapters {
	class BandBoundsAdapter : BoundsAdapter {
		BandDesigner BandDesigner { get { return (BandDesigner)Designer; } }
		public BandBoundsAdapter(XRControl xrControl, IServiceProvider servProvider)
			: base(xrControl, servProvider) {
		}
		/// <summary>
		/// The screen rectangle is converted from scaled pixels to the band's own units at its DPI.
		/// Its location and width are ignored, so dragging a band edge can only change how tall the
		/// band is, through SetBandHeight.
		/// </summary>
		public override void SetScreenBounds(RectangleF screenRect) {
			RectangleF clientRect = this.ZoomService.FromScaledPixels(screenRect, this.XRControl.Dpi);
			this.BandDesigner.SetBandHeight(clientRect.Height);
		}
	}
}
