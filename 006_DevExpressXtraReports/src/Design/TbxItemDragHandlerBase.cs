/*
 * Drag handling shared by toolbox drags that place report controls at the cursor. On drag enter,
 * the subclass builds preview controls from the drag data. The first of these controls finds the
 * target container and sets the drag effect. Drag over picks the container under the cursor, sizes
 * tables for it, and passes positions relative to the first control to the shared snapping and
 * preview logic. On drop, the first control is centred on the cursor, snapped if allowed, and the
 * subclass adds the controls. The controls array is then cleared.
 */
using System;
using DevExpress.XtraReports.UI;
using System.Windows.Forms;
using DevExpress.XtraReports.UserDesigner.Native;
using System.Drawing;
using System.ComponentModel.Design;
using DevExpress.XtraPrinting;
using System.Collections.Generic;
using DevExpress.XtraReports.UserDesigner;

namespace DevExpress.XtraReports.Design {
	public abstract class TbxItemDragHandlerBase : DragHandlerBase {
		/// <summary>
		/// Set on drag enter and read by drag over and drop. Null means the data gave nothing to
		/// drop; it is reset to null after each drop.
		/// </summary>
		protected XRControl[] controls;
		protected abstract XRControl[] CreateControls(IDataObject data);
		protected abstract void AddControlsOnDrop(XRControl container, PointF basePoint, RectangleF[] relRects);
		public TbxItemDragHandlerBase(IDesignerHost host) : base(host) { }
		public override void HandleDragEnter(object sender, DragEventArgs e) {
			base.HandleDragEnter(sender, e);
			 controls = CreateControls(e.Data);
			XRControl container = GetControlContainer(new PointF(e.X, e.Y));
			UpdateDragEffect(e, container);
			UpdateDragControls(controls, container);
		}
		XRControl GetControlContainer(PointF screenPoint) {
			if(controls == null) return null;
			// The first control stands for the whole set when looking up the container under the
			// cursor.
			return GetControlContainer(screenPoint, controls[0]);
		}
		public override void HandleDragOver(object sender, DragEventArgs e) {
			XRControl container = GetControlContainer(new PointF(e.X, e.Y));
			UpdateDragEffect(e, container);
			// With nothing to place, leftover snap lines and ruler shadows from earlier moves are
			// cleared.
			if(controls == null || container == null) {
				AdornerService.ResetSnapping();
				RulerService.HideShadows();
				return;
			}
			UpdateDragControls(controls, container);
			ReportDesigner.SelectComponents(container);
			// The rectangles are converted to scaled pixels with each control's own Dpi, so
			// controls with different Dpi can be compared.
			RectangleF[] rects = GetControlRects(controls, ZoomService.GetInstance(host));
			HandleDragOverCore(e, controls[0], controls, GetRelativeRects(rects[0], rects));
		}
		static RectangleF[] GetControlRects(IList<XRControl> controls, ZoomService zoomService) {
			RectangleF[] rects = new RectangleF[controls.Count];
			for(int i = 0; i < controls.Count; i++)
				rects[i] = zoomService.ToScaledPixels(controls[i].BoundsF, controls[i].Dpi);
			return rects;
		}
		/// <summary>
		/// Shifts every rectangle by the first one's origin. For example, with a base of (10,20), a
		/// rectangle at (40,60) becomes (30,40), and the base becomes (0,0).
		/// </summary>
		static RectangleF[] GetRelativeRects(RectangleF baseRect, RectangleF[] rects) {
			RectangleF[] relRects = new RectangleF[rects.Length];
			for(int i = 0; i < rects.Length; i++) {
				RectangleF rect = rects[i];
				rect.Offset(-baseRect.X, -baseRect.Y);
				relRects[i] = rect;
			}
			return relRects;
		}
		void UpdateDragEffect(DragEventArgs e, XRControl container) {
			// Copy is offered only when there are controls and the container may be changed.
			e.Effect = (controls == null || !CanChangeControl(container)) ? DragDropEffects.None : DragDropEffects.Copy;
		}
		void UpdateDragControls(XRControl[] controls, XRControl container) {
			if(controls == null || container == null) return;
			foreach(XRControl control in controls) {
				XRTable table = control as XRTable;
				if(table != null) {
					// Tables get a fixed default size, with a separate size inside vertical bands.
					// Because this runs on every drag over, the table is resized whenever the
					// container changes. The size is rescaled from 100 to the report's Dpi and
					// then snapped to the grid if that mode is on.
					SizeF tableSize = VerticalBandDesigner.IsParentVertical(container) ? XRTableDesigner.GetVerticalTableSize() : DevExpress.XtraReports.Native.DefaultSizes.Table;
					table.SizeF = tableSize.Convert(100, RootReport.Dpi);
					if((RootReport.SnappingMode & DevExpress.XtraReports.UI.SnappingMode.SnapToGrid) != 0)
						table.SizeF = GetSnappedToGridSize(table.SizeF);
				}
			}
		}
		public override void HandleDragDrop(object sender, DragEventArgs e) {
			base.HandleDragDrop(sender, e);
			XRControl container = GetControlContainer(new PointF(e.X, e.Y));
			if(controls == null || !CanChangeControl(container)) return;
			ReportDesigner.SelectComponents(container);
			// The base point is in band coordinates, with the first control centred on the cursor.
			PointF p = EvalBandPoint(e, container.Band);
			if(DevExpress.XtraReports.Design.Snapping.SnappingHelper.IsSnappingAllowed)
				p = Snapping.SnappingHelper.SnapRectLocation(p, container.Band, controls[0], controls, host);
			RectangleF[] rects = GetControlRects(controls, ZoomService.GetInstance(host));
			RectangleF[] relRects = GetRelativeRects(rects[0], rects);
			CapturePaintService capturePaintService = (host.GetService(typeof(CapturePaintService)) as CapturePaintService);
			// The drag outline is cleared before the controls are added.
			capturePaintService.DragBounds = Rectangle.Empty;
			AddControlsOnDrop(container, p, relRects);
			// Forces the next drag enter to build fresh controls.
			controls = null;
		}
		protected override PointF EvalBandPoint(DragEventArgs e, Band band) {
			PointF point = bandViewSvc.ScreenToControlView(new Point(e.X, e.Y), band);
			SizeF controlSize = GetControlScreenSize(controls[0]);
			// For example, a cursor at (200,100) and a control of 80 by 40 give (160,80).
			return new PointF(point.X - controlSize.Width / 2f, point.Y - controlSize.Height / 2f);
		}
	}
}
