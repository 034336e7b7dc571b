/*
 * Paints the designer's corner panel in three looks behind a common disposable painter, each
 * driven by DrawObject with a view info that carries Bounds, TagBounds, HotTracked and
 * RightToLeft. The flat painter draws a background, then a glyph image into TagBounds, then a 3D
 * border whose style follows HotTracked. The Office 2003 painter keeps that sequence with its own
 * background and no border. The skin painter instead draws a single skin element over Bounds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.Native;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraReports.Design.View {
	#region Painter
	public abstract class CornerPanelPainter : IDisposable {
		public abstract void DrawObject(CornerPanelViewInfo viewInfo, GraphicsCache cache);
		#region IDisposable Members
		/// <summary>
		/// Cleanup belongs in the overridable Dispose(bool); the flat painter releases its cached
		/// glyph image there.
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
		public virtual Rectangle CalcObjectMinBounds(CornerPanelViewInfo viewInfo) {
			return Rectangle.Empty;
		}
		public virtual void Dispose(bool disposing) { }
	}
	#endregion
	#region CornerPanelPainterFlat
	public class CornerPanelPainterFlat : CornerPanelPainter {
		Image image;
		public override void DrawObject(CornerPanelViewInfo viewInfo, GraphicsCache cache) {
			DrawBackground(viewInfo, cache);
			// The glyph is loaded only on the first draw, with the RTL or LTR resource chosen from
			// RightToLeft at that moment; later draws reuse the cached image.
			if(image == null) {
				string imageName = viewInfo.RightToLeft ? "Images.CornerGlyphRTL.bmp" : "Images.CornerGlyph.bmp";
				image = ResLoaderBase.LoadBitmap(imageName, typeof(LocalResFinder), Color.Magenta);
			}
			cache.Graphics.DrawImage(image, viewInfo.TagBounds);
			DrawTagBorder(viewInfo, cache);
		}
		public override void Dispose(bool disposing) {
			if(disposing && image != null) {
				image.Dispose();
				image = null;
			}
			base.Dispose(disposing);
		}
		protected virtual void DrawBackground(CornerPanelViewInfo viewInfo, GraphicsCache cache) {	}
		protected virtual void DrawTagBorder(CornerPanelViewInfo viewInfo, GraphicsCache cache) {
			Border3DStyle style = viewInfo.HotTracked ? Border3DStyle.RaisedOuter : Border3DStyle.RaisedInner;
			ControlPaint.DrawBorder3D(cache.Graphics, viewInfo.TagBounds, style);
		}
	}
	#endregion
	#region CornerPanelPainterOffice2003
	public class CornerPanelPainterOffice2003 : CornerPanelPainterFlat {
		public override Rectangle CalcObjectMinBounds(CornerPanelViewInfo viewInfo) {
			// Each call moves the tag one pixel up and left, then returns the base result,
			// Rectangle.Empty.
			Rectangle rect = viewInfo.TagBounds;
			rect.Offset(-1, -1);
			viewInfo.TagBounds = rect;
			return base.CalcObjectMinBounds(viewInfo);
		}
		protected override void DrawBackground(CornerPanelViewInfo viewInfo, GraphicsCache cache) {
			cache.FillRectangle(cache.GetSolidBrush(Office2003PaintHelper.Colors.RulerBackground), viewInfo.Bounds);
			// Inner border: for Bounds (0,0,20,20), Inflate gives (2,2,16,16), the decrements make
			// it 15x15 and the increments move it to (3,3), one pixel inside the outer border.
			Rectangle innerRect = viewInfo.Bounds;
			innerRect.Inflate(-2, -2);
			innerRect.Height--; innerRect.Width--;
			innerRect.X++; innerRect.Y++;
			cache.DrawRectangle(
				cache.GetPen(Office2003PaintHelper.Colors.CornerPanelInnerBorder), 
				innerRect);
			// Outer border: Bounds shortened by one pixel and then inflated, so (0,0,20,20)
			// becomes (2,2,16,15).
			innerRect = viewInfo.Bounds;
			innerRect.Height--;
			innerRect.Inflate(-2, -2);
			cache.DrawRectangle(
				cache.GetPen(Office2003PaintHelper.Colors.CornerPanelOuterBorder), 
				innerRect);
		}
		protected override void DrawTagBorder(CornerPanelViewInfo viewInfo, GraphicsCache cache) {
		}
	}
	#endregion
	#region CornerPanelPainterSkin
	public class CornerPanelPainterSkin : CornerPanelPainter {
		UserLookAndFeel lookAndFeel;
		public CornerPanelPainterSkin(UserLookAndFeel lookAndFeel) {
			this.lookAndFeel = lookAndFeel;
		}
		public override void DrawObject(CornerPanelViewInfo viewInfo, GraphicsCache cache) {
			Rectangle r = viewInfo.TagBounds;
			r.Inflate(ScaleUtils.ScaleValue(2, false), ScaleUtils.ScaleValue(2, false));
			SkinElementInfo info = SkinPaintHelper.GetSkinElementInfo(lookAndFeel, ReportsSkins.SkinCornerPanel, viewInfo.Bounds);
			info.ImageIndex = viewInfo.HotTracked ? 1 : 0;
			info.RightToLeft = viewInfo.RightToLeft;
			// Padding is applied only when the skin defines an empty-space color; if the tag,
			// enlarged by the scaled 2 px, spills outside Bounds, GetPadding returns null and the
			// element is drawn without padding.
			if(!info.Element.Color.EmptySpaceColor.IsEmpty) {
				var padding = GetPadding(viewInfo.Bounds, r);
				if(padding != null) {
					info.Element.DrawingPadding.Assign(padding);
					info.GlyphPadding = padding;
					info.Element.Color.EmptySpaceColor = info.Element.Color.GetEmptySpaceColor();
				}
			}
			ObjectPainter.DrawObject(cache, SkinElementPainter.Default, info);
		}
		private static SkinPaddingEdges GetPadding(Rectangle outerRect, Rectangle innerRect) {
			if(innerRect.Left < outerRect.Left || innerRect.Right > outerRect.Right || innerRect.Top < outerRect.Top || innerRect.Bottom > outerRect.Bottom) {
				return null;
			}
			// Each edge is the gap between the two rectangles: outer (0,0,20,20) and inner
			// (4,5,10,10) give left 4, top 5, right 6 and bottom 5.
			int left = innerRect.Left - outerRect.Left;
			int right = outerRect.Right - innerRect.Right;
			int top = innerRect.Top - outerRect.Top;
			int bottom = outerRect.Bottom - innerRect.Bottom;
			return new SkinPaddingEdges(left, top, right, bottom);
		}
	}
	#endregion
}
