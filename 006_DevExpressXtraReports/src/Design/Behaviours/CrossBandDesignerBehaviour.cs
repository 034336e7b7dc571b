/*
 * Works out where a newly placed cross-band control starts and ends. SetDefaultComponentBounds
 * takes the rectangle the user dragged from the capture paint service, or rebuilds one from the
 * control's current bands and size. It then walks the band view infos to pick the first and last
 * bands that the rectangle crosses, and turns each crossing into a band-local point that is
 * snapped to the grid when snapping is on. EnsureStartEndBand then fills any end that is still
 * unset with a default band. Rectangles stay in scaled screen pixels until the zoom service and
 * band view service convert them.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.Filtering;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UserDesigner;
using System.Design.Editors;
using DevExpress.Data.Browsing.Design;
using DevExpress.Utils.Commons;
using DevExpress.Utils.Localization;
using DevExpress.XtraReports.Serialization.Kernel;
using DevExpress.XtraTreeList;
using DevExpress.XtraReports.Analysis;
using DevExpress.Data.Browsing;
using DevExpress.XtraReports.Serialization;
using DevExpress.DataAccess.Designer;
using DevExpress.Data.DesignSerialization;
using DevExpress.XtraReports.Commands;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Design.Adapters;
using DevExpress.XtraReports.Native.Editors;
using DevExpress.XtraReports.Design.Tools;
using DevExpress.LookAndFeel;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.Localization;
using DevExpress.XtraReports.Native.UserDesigner;
using DevExpress.Skins;
using DevExpress.XtraReports.Design.DragServices;
using DevExpress.XtraReports.Wizards3.Design;
using DevExpress.Utils.Diagnostics;
using System.ComponentModel.Design.Serialization.Formatters;

namespace DevExpress.XtraReports.Design.Behaviours {
	class CrossBandDesignerBehaviour : DesignerBehaviour {
		XRCrossBandControl CrossBandControl { get { return XRControl as XRCrossBandControl; } }
		public CrossBandDesignerBehaviour(System.IServiceProvider servProvider) : base(servProvider) { }

		public override void SetDefaultComponentBounds() {
			CapturePaintService capturePaintSvc = ServiceProvider.GetService<CapturePaintService>();
			RectangleF dragBounds = capturePaintSvc.DragBounds;
			// The drag rectangle is cleared once read, so a later placement without a fresh drag
			// falls back to the control's own bounds instead of reusing this one.
			capturePaintSvc.DragBounds = Rectangle.Empty;

			// Layout is suspended while the width, bands and points change one by one, and the
			// finally block resumes it even if a conversion throws.
			CrossBandControl.SuspendLayout();
			try {
				if(RectHelper.RectangleFIsEmpty(dragBounds))
					dragBounds = GetScreenBoundsFromControl();

				if(RectHelper.RectangleFIsEmptySize(dragBounds))
					dragBounds.Size = GetScreenSizeFromControl();

				float width = this.ZoomService.FromScaledPixels(dragBounds.Width, CrossBandControl.Dpi);
				// The width is stored in control units; with snapping on it never falls below one
				// grid cell.
				CrossBandControl.WidthF = ShouldSnapBounds ? SnapWidthToGrid(width) : width;

				// Bands are visited in view order. The first band the rectangle crosses becomes
				// the start, at the top-left of the crossing. Every crossed band overwrites the
				// end, so the last one keeps the bottom-left of its crossing. A start band that is
				// already set is kept.
				foreach(BandViewInfo info in BandViewSvc.BandViewInfos) {
					if(info.Band is XtraReportBase || info.Band is VerticalBand) continue;
					RectangleF screenBounds = BandViewSvc.ClientToScreen(info.BandBoundsF);
					if(!screenBounds.IntersectsWith(dragBounds)) continue;
					RectangleF bandIntersectionF = RectangleF.Intersect(screenBounds, dragBounds);
					bandIntersectionF = BandViewSvc.ScreenToControl(bandIntersectionF, info.Band);
					if(CrossBandControl.StartBand == null) {
						CrossBandControl.StartBand = info.Band;
						CrossBandControl.StartPointF = ShouldSnapBounds ? SnapPointToGrid(bandIntersectionF.Location) : bandIntersectionF.Location;
					}
					CrossBandControl.EndBand = info.Band;
					PointF pt = new PointF(bandIntersectionF.Left, bandIntersectionF.Bottom);
					CrossBandControl.EndPointF = ShouldSnapBounds ? SnapPointToGrid(pt) : pt;
				}
				EnsureStartEndBand(dragBounds);
			} finally {
				CrossBandControl.ResumeLayout();
			}
		}
		/// <summary>
		/// Fills only the ends the drag left unset. The start falls back to the top margin band,
		/// else the page header, one scaled unit above its bottom. The end falls back to the detail
		/// band, else the detail report band, one unit below its top. Both points use the drag's
		/// left edge, and an end stays null if neither candidate band exists.
		/// </summary>
		void EnsureStartEndBand(RectangleF screenBounds) {
			float ptOffset = this.ZoomService.ToScaledPixels(1, RootReport.Dpi);
			XRCrossBandControl crossBand = CrossBandControl;
			if(crossBand.StartBand == null) {
				Band startBand = RootReport.Bands[BandKind.TopMargin] ??
					RootReport.Bands[BandKind.PageHeader];
				if(startBand != null) {
					RectangleF bandScreenBounds = BandViewSvc.GetControlScreenBounds(startBand);
					crossBand.StartBand = startBand;
					crossBand.StartPointF = GetTargetPoint(startBand, screenBounds.Left, (bandScreenBounds.Bottom - ptOffset));
				}
			}
			if(crossBand.EndBand == null) {
				Band endBand = RootReport.Bands[BandKind.Detail] ??
					RootReport.Bands[BandKind.DetailReport];
				if(endBand != null) {
					RectangleF bandScreenBounds = BandViewSvc.GetControlScreenBounds(endBand);
					crossBand.EndBand = endBand;
					crossBand.EndPointF = GetTargetPoint(endBand, screenBounds.Left, (bandScreenBounds.Top + ptOffset));
				}
			}
		}
		/// <summary>
		/// Maps a one-pixel screen rectangle into band coordinates and clamps negative coordinates
		/// to zero so the point stays inside the band.
		/// </summary>
		PointF GetTargetPoint(Band band, float x, float y) {
			PointF pt = BandViewSvc.ScreenToControl(new RectangleF(x, y, 1, 1), band).Location;
			pt = new PointF(Math.Max(0, pt.X), Math.Max(0, pt.Y));
			if(!ShouldSnapBounds) return pt;
			return SnapPointToGrid(pt);
		}
		/// <summary>
		/// With both bands set, the rectangle runs from the start point to the end point, widened
		/// by the scaled control width. Otherwise it sits at the selection's start band with the
		/// control's scaled size, and both bands are cleared so the band walk assigns them again.
		/// </summary>
		RectangleF GetScreenBoundsFromControl() {
			ZoomService zoomSrv = ServiceProvider.GetService<ZoomService>();
			IBandViewInfoService bandViewSvc = ServiceProvider.GetService<IBandViewInfoService>();
			if(CrossBandControl.StartBand != null && CrossBandControl.EndBand != null) {
				PointF startPt = bandViewSvc.ControlToClient(CrossBandControl.StartPointF, CrossBandControl.StartBand);
				PointF endPt = bandViewSvc.ControlToClient(CrossBandControl.EndPointF, CrossBandControl.EndBand);
				RectangleF rect = RectangleF.FromLTRB(startPt.X, startPt.Y, endPt.X + zoomSrv.ToScaledPixels(CrossBandControl.WidthF, CrossBandControl.Dpi), endPt.Y);
				return bandViewSvc.ClientToScreen(rect);
			} else {
				RectangleF dragBounds = default(RectangleF);
				Band startBand = ServiceProvider.GetService<ISelectionService>().GetStartBand(RootReport);
				BandViewInfo viewInfo = BandViewSvc.GetViewInfoByBand(startBand);
				dragBounds.Location = BandViewSvc.ClientToScreen(viewInfo.BandBoundsF).Location;
				CrossBandControl.StartBand = null;
				CrossBandControl.EndBand = null;
				dragBounds.Size = GetScreenSizeFromControl();
				return dragBounds;
			}
		}
		SizeF GetScreenSizeFromControl() {
			ZoomService zoomSrv = ServiceProvider.GetService<ZoomService>();
			return zoomSrv.ToScaledPixels(CrossBandControl.BoundsF.Size, CrossBandControl.Dpi);
		}
		protected PointF SnapPointToGrid(PointF pt) { return Divider.GetDivisibleValue(pt, RootReport.GridSizeF); }
		/// <summary>
		/// Raises the snapped value to at least one grid width, so a narrow control never ends up
		/// with zero width; with a grid width of 8, any snapped value below 8 becomes 8.
		/// </summary>
		protected float SnapWidthToGrid(float width) {
			float value = Divider.GetDivisibleValue(width, RootReport.GridSizeF.Width);
			return Math.Max(value, RootReport.GridSizeF.Width);
		}
	}
}
