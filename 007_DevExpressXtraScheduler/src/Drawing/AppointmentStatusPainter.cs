/*
 * Paints an appointment's status item in two layers, background first and then foreground. Each
 * layer takes the same path: fill, then CalcBorderBounds, then DrawBorders, which call back into
 * the border widths and border overrides here. Draw picks the shape for the foreground: a
 * rectangle when it has no brush or a nonzero interval, and a corner triangle chosen by alignment
 * when its interval is zero. Padding and SelectedPadding return the shared empty instance here, so
 * fills keep the full bounds unless a subclass overrides them.
 */
using System;
using System.Drawing;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.Skins;
using DevExpress.XtraScheduler.Localization;
namespace DevExpress.XtraScheduler.Drawing {
	#region AppointmentStatusPainter
	public class AppointmentStatusPainter : BorderObjectPainter {
		public AppointmentStatusPainter(bool isRightToLeft) : base(isRightToLeft) {
		}
		/// <summary>
		/// All four widths are 1, so CalcBorderBounds gives one-pixel strips on every side.
		/// </summary>
		public override int GetLeftBorderWidth(BorderObjectViewInfo viewInfo) { return 1; }
		public override int GetRightBorderWidth(BorderObjectViewInfo viewInfo) { return 1; }
		public override int GetTopBorderWidth(BorderObjectViewInfo viewInfo) { return 1; }
		public override int GetBottomBorderWidth(BorderObjectViewInfo viewInfo) { return 1; }
		protected internal bool IsInDirectXBitmapDrawing { get; set; }
		protected internal virtual SkinPaddingEdges Padding { get { return SkinPaddingEdges.Empty; } }
		protected internal virtual SkinPaddingEdges SelectedPadding { get { return SkinPaddingEdges.Empty; } }
		protected internal virtual void Draw(GraphicsCache cache, AppointmentViewInfoStatusItem item) {
			lock (item.BackgroundViewInfo.Brush) {
				DrawRectangleStatus(cache, item.BackgroundViewInfo);
			}
			// A null brush would make lock throw, so this case skips the lock and always draws a
			// rectangle.
			if (item.ForegroundViewInfo.Brush == null) {
				DrawRectangleStatus(cache, item.ForegroundViewInfo);
				return;
			}
			lock (item.ForegroundViewInfo.Brush) {
				if (item.ForegroundViewInfo.Interval.Duration == TimeSpan.Zero)
					DrawTriangleStatus(cache, item.ForegroundViewInfo, item.Alignment);
				else
					DrawRectangleStatus(cache, item.ForegroundViewInfo);
			}
		}
		protected override void DrawLeftBorder(GraphicsCache cache, BorderObjectViewInfo viewInfo) {
			// Every border override casts to AppointmentStatusViewInfo, so any other view info
			// throws InvalidCastException.
			cache.FillRectangle(((AppointmentStatusViewInfo)viewInfo).BorderColor, viewInfo.LeftBorderBounds);
		}
		protected override void DrawTopBorder(GraphicsCache cache, BorderObjectViewInfo viewInfo) {
			cache.FillRectangle(((AppointmentStatusViewInfo)viewInfo).BorderColor, viewInfo.TopBorderBounds);
		}
		protected override void DrawRightBorder(GraphicsCache cache, BorderObjectViewInfo viewInfo) {
			cache.FillRectangle(((AppointmentStatusViewInfo)viewInfo).BorderColor, viewInfo.RightBorderBounds);
		}
		protected override void DrawBottomBorder(GraphicsCache cache, BorderObjectViewInfo viewInfo) {
			cache.FillRectangle(((AppointmentStatusViewInfo)viewInfo).BorderColor, viewInfo.BottomBorderBounds);
		}
		protected internal virtual void DrawRectangle(GraphicsCache cache, AppointmentStatusViewInfo statusViewInfo) {
			Brush brush = statusViewInfo.GetBrush();
			cache.FillRectangle(brush, statusViewInfo.Bounds);
			statusViewInfo.CalcBorderBounds(this);
			DrawBorders(cache, statusViewInfo);
		}
		protected internal virtual void DrawRectangleStatus(GraphicsCache cache, AppointmentStatusViewInfo statusViewInfo) {
			FillStatus(cache, statusViewInfo);
			statusViewInfo.CalcBorderBounds(this);
			DrawBorders(cache, statusViewInfo);
		}
		protected virtual void FillStatus(GraphicsCache cache, AppointmentStatusViewInfo statusViewInfo) {
			Rectangle bounds = GetStatusBounds(statusViewInfo);
			// Bounds under 1 or over 100000 in either dimension skip the fill, for example when
			// padding exceeds the width. Borders are still drawn afterwards.
			if (bounds.Height < 1 || bounds.Height > 100000 || bounds.Width < 1 || bounds.Width > 100000) return;
			// Color.Empty means no explicit colour is set, so the view info's brush is used
			// instead.
			if (statusViewInfo.ActualColor == Color.Empty) {
				Brush brush = statusViewInfo.GetBrush();
				cache.FillRectangle(brush, bounds);
			}
			else
				cache.FillRectangle(statusViewInfo.ActualColor, bounds);
		}
		protected internal virtual void DrawTriangleStatus(GraphicsCache cache, AppointmentStatusViewInfo statusViewInfo, ViewInfoItemAlignment alignment) {
			Rectangle bounds = GetStatusBounds(statusViewInfo);
			Point topLeft = new Point(bounds.Left, bounds.Top);
			// Right and Bottom are exclusive, so bounds (0,0,10,10) give corner coordinates 0 and
			// 9.
			Point topRight = new Point(bounds.Right - 1, bounds.Top);
			Point lowerLeft = new Point(bounds.Left, bounds.Bottom - 1);
			Point lowerRight = new Point(bounds.Right - 1, bounds.Bottom - 1);
			Point[] triangle;
			// Left and BottomLeft fill the upper-left half, with the diagonal running from
			// lower-left to top-right. The other alignments use the top-left to lower-right
			// diagonal, plus topRight for Right or lowerLeft otherwise.
			if (alignment == ViewInfoItemAlignment.Left || alignment == ViewInfoItemAlignment.BottomLeft) {
				triangle = new Point[] { lowerLeft, topRight, topLeft };
			}
			else {
				Point specialPoint = alignment == ViewInfoItemAlignment.Right ? topRight : lowerLeft;
				triangle = new Point[] { topLeft, lowerRight, specialPoint };
			}
			DrawTriangleStatus(cache, statusViewInfo, triangle);
		}
		protected internal virtual void DrawTriangleStatus(GraphicsCache cache, AppointmentStatusViewInfo statusViewInfo, Point[] triangle) {
			if (statusViewInfo.ActualColor == Color.Empty) {
				Brush brush = statusViewInfo.GetBrush();
				lock (brush) {
					cache.Paint.FillPolygon(cache.Graphics, brush, triangle);
				}
			}
			else
				cache.Paint.FillPolygon(cache, statusViewInfo.ActualColor, triangle);
			statusViewInfo.CalcBorderBounds(this);
			DrawBorders(cache, statusViewInfo);
			// The first two points are always the diagonal, so this line edges the triangle's open
			// side after the box borders.
			cache.DrawLine(cache.GetPen(statusViewInfo.BorderColor), triangle[0], triangle[1]);
		}
		protected internal virtual void CacheStatusImage(AppointmentViewInfoStatusItem statusItem) {
		}
		Rectangle GetStatusBounds(AppointmentStatusViewInfo statusViewInfo) {
			SkinPaddingEdges padding = statusViewInfo.Selected ? SelectedPadding : Padding;
			// Only the shared Empty instance returns unpadded bounds. A distinct instance with
			// zero values still goes through FromLTRB with the same result.
			if (ReferenceEquals(padding, SkinPaddingEdges.Empty))
				return statusViewInfo.Bounds;
			// Vertical strips keep their right edge and horizontal ones their bottom edge. For
			// example, bounds (0,0,10,50) with padding L2 T3 R4 B5 become (2,3,10,45) when
			// vertical.
			if (statusViewInfo.IsVerticalStatus)
				return Rectangle.FromLTRB(statusViewInfo.Bounds.Left + padding.Left, statusViewInfo.Bounds.Top + padding.Top, statusViewInfo.Bounds.Right, statusViewInfo.Bounds.Bottom - padding.Bottom);
			return Rectangle.FromLTRB(statusViewInfo.Bounds.Left + padding.Left, statusViewInfo.Bounds.Top + padding.Top, statusViewInfo.Bounds.Right - padding.Right, statusViewInfo.Bounds.Bottom);
		}
	}
	#endregion
}
