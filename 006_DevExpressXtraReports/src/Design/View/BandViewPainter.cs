/*
 * Paints the band surface of the report designer for vertical layouts. After the base content is
 * drawn, every cross-band control in the report gets two one-pixel strips at its left and right
 * edges. These strips are shaded with the contour color and then overdrawn with the line or box
 * borders. All drawing is limited to the current band's bounds. The clipping helper narrows the
 * existing clip and always restores it afterwards. Two static helpers paint a flat one-pixel frame
 * and pick or draw skin elements for band captions and buttons.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Native.Widgets.Menu;
using DevExpress.XtraReports.Native.Widgets.Menu.Painters;
using DevExpress.XtraReports.UI;
using DevExpress.Skins;
namespace DevExpress.XtraReports.Design.View {
	public class VerticalBandViewPainter : BandViewPainter {
		public VerticalBandViewPainter(IServiceProvider serviceProvider, PrintingSystem printingSystem) : base(serviceProvider, printingSystem) { }
		protected override void DrawContent(IGraphicsCache cache) {
			base.DrawContent(cache);
			var brush = cache.GetSolidBrush(BandColors.ContourColor);
			var serv = designerHost.GetService<IBandViewInfoService>();
			RectangleF bandBounds = serv.GetControlClientBounds(Band);
			// The callback receives the control and its left and right edge strips. Both strips
			// are shaded before the shape is drawn over them, so the shape stays on top of the
			// shading.
			EnumCrossBandContols(serv, (c, r1, r2) => {
				TryFillRectangle(cache, brush, serv, bandBounds, r1);
				TryFillRectangle(cache, brush, serv, bandBounds, r2);
				if(c is XRCrossBandLine) DrawLine(cache, (XRCrossBandLine)c, bandBounds, r1, r2);
				else if(c is XRCrossBandBox) DrawBox(cache, (XRCrossBandBox)c, bandBounds, r1, r2);
			});
		}
		void DrawLine(IGraphicsCache cache, XRCrossBandLine line, RectangleF bandBounds, RectangleF r1, RectangleF r2) {
			// The union of the two strips spans the whole control. The line is drawn at its
			// horizontal center with a pen as wide as the union. For strips at x=10 and x=29, the
			// union runs from 10 to 30, so a pen 20 wide is centered at x=20.
			var r = RectangleF.Union(r1, r2);
			if(!r.IntersectsWith(bandBounds)) return;
			PerformClip(cache.Graphics, bandBounds, () => DrawLine(cache, r, line.GetEffectiveForeColor(), line.LineStyle));
		}
		void PerformClip(Graphics gr, RectangleF clip, Action callback) {
			// The previous clip is saved so that the finally block restores it even if the
			// callback throws. Intersecting with it means the new clip can only shrink and never
			// reveals area outside the existing clip.
			RectangleF oldClip = gr.ClipBounds;
			try {
				RectangleF newClip = clip;
				newClip.Intersect(oldClip);
				gr.SetClip(newClip);
				callback();
			} finally {
				gr.SetClip(oldClip);
			}
		}
		static void DrawLine(IGraphicsCache cache, RectangleF r, Color color, DashStyle lineStyle) {
			using(var pen = new Pen(color, r.Width)) {
				VisualBrick.SetPenStyle(pen, lineStyle);
				// Center alignment makes the stroke extend half its width on each side of the x
				// computed by the overload below.
				pen.Alignment = PenAlignment.Center;
				DrawLine(cache, r, pen);
			}
		}
		static void DrawLine(IGraphicsCache cache, RectangleF r, Pen pen) {
			// Only the midpoint of x is used. The rectangle's width matters only through the pen
			// it was given.
			float x = (r.Left + r.Right)/2;
			cache.Graphics.DrawLine(pen, new PointF(x, r.Top), new PointF(x, r.Bottom));
		}
		void DrawBox(IGraphicsCache cache, XRCrossBandBox box, RectangleF bandBounds, RectangleF r1, RectangleF r2) {
			float width = ZoomService.ToScaledPixels(box.BorderWidth, GraphicsDpi.Pixel);
			// The left strip keeps its left edge and grows to the border width. The right strip is
			// rebuilt so that its right edge stays on the control. For a width of 3 and a right
			// edge of 50, the right strip spans 47 to 50, and its border is stroked at 48.5.
			r1.Width = width;
			r2 = new RectangleF(r2.Right - width, r2.Top, width, r2.Height);
			// Each side is drawn only when its border flag is set and its strip reaches the band.
			// When neither side qualifies, the method returns before any pen is created.
			bool drawLeft = box.Borders.HasFlag(BorderSide.Left) && r1.IntersectsWith(bandBounds);
			bool drawRight = box.Borders.HasFlag(BorderSide.Right) && r2.IntersectsWith(bandBounds);
			if(!drawLeft && !drawRight)
				return;
			Color color = box.GetEffectiveBorderColor();
			DashStyle borderDashStyle = VisualBrick.ConvertDashStyle(box.GetEffectiveBorderDashStyle());
			using(var pen = new Pen(color, width)) {
				VisualBrick.SetPenStyle(pen, borderDashStyle);
				pen.Alignment = PenAlignment.Center;
				PerformClip(cache.Graphics, bandBounds, () => {
					if(drawLeft) DrawLine(cache, r1, pen);
					if(drawRight) DrawLine(cache, r2, pen);
				});
			}
		}
		bool TryFillRectangle(IGraphicsCache cache, Brush brush, IBandViewInfoService serv, RectangleF bandBounds, RectangleF r) {
			// A strip that misses the band returns false and paints nothing. A strip that reaches
			// the band is filled only where it overlaps the band.
			if(!r.IntersectsWith(bandBounds)) return false;
			var fr = RectangleF.Intersect(r, bandBounds);
			cache.Graphics.FillRectangle(brush, fr);
			return true;
		}
		void EnumCrossBandContols(IBandViewInfoService serv, Action<XRCrossBandControl, RectangleF, RectangleF> callback) {
			foreach(XRCrossBandControl cc in Report.CrossBandControls) {
				var r = serv.GetControlClientBounds(cc);
				// Each strip is one unit wide. The right strip starts one unit inside the
				// control's right edge, so both strips lie within the control.
				var leftRect = new RectangleF(r.Left, r.Top, 1, r.Height);
				var rightRect = new RectangleF(r.Right - 1, r.Top, 1, r.Height);
				callback(cc, leftRect, rightRect);
			}
		}
	}
	public static class FlatPaintHelper {
		static readonly Brush sliderBrush = SystemBrushes.Control;
		public static Color BorderColor = Color.FromArgb(172, 168, 153);
		public static Brush SliderBrush {
			get { return sliderBrush; }
		}
		public static void DrawBorders(GraphicsCache cache, Rectangle rect, Color color) {
			Brush brush = cache.GetSolidBrush(color);
			// The frame is drawn from the origin, so rect's location is ignored and only its size
			// is used. The corner pixels are painted twice.
			cache.FillRectangle(brush, new Rectangle(0, 0, rect.Width, 1));
			cache.FillRectangle(brush, new Rectangle(0, rect.Height - 1, rect.Width, 1));
			cache.FillRectangle(brush, new Rectangle(0, 0, 1, rect.Height));
			cache.FillRectangle(brush, new Rectangle(rect.Width - 1, 0, 1, rect.Height));
		}
	}
	public static class SkinPaintHelper {
		static readonly string[] buttonStrings = new string[] {
			ReportsSkins.SkinBandButtonLevel0, ReportsSkins.SkinBandButtonLevel1, ReportsSkins.SkinBandButtonLevel2
		};
		static readonly string[] captionStrings = new string[] {
			ReportsSkins.SkinBandHeaderLevel0, ReportsSkins.SkinBandHeaderLevel1, ReportsSkins.SkinBandHeaderLevel2
		};
		/// <summary>
		/// Reads a boolean skin property by name and returns it as is.
		/// </summary>
		public static bool RequireHorzOffset(Skin skin) {
			return skin.Properties.GetBoolean("RequireHorzOffset");
		}
		public static bool RequireVertOffset(Skin skin) {
			return skin.Properties.GetBoolean("RequireVertOffset");
		}
		public static SkinElement GetBandCaptionSkinElement(Skin skin, int level, bool selected) {
			string elementName = string.Empty;
			// A selected band always uses the single selected element. Otherwise the level cycles
			// through three elements, so level 4 maps to Level1. The level must be non-negative,
			// because a negative remainder would index outside the array.
			if(selected)
				elementName = ReportsSkins.SkinBandHeaderSelected;
			else
				elementName = captionStrings[level % 3];
			return skin[elementName];
		}
		public static SkinElement GetBandButtonSkinElement(Skin skin, int level, bool selected) {
			string elementName = string.Empty;
			if(selected)
				elementName = ReportsSkins.SkinBandButtonSelected;
			else
				elementName = buttonStrings[level % 3];
			return skin[elementName];
		}
		public static Rectangle OffsetRectangle(Rectangle rect, int dx, int dy) {
			// Only the location moves, and the size is kept.
			return new Rectangle(new Point(rect.X + dx, rect.Y + dy), rect.Size);
		}
		public static SkinElement GetSkinElement(ISkinProvider provider, string elementName) {
			Skin skin = ReportsSkins.GetSkin(provider);
			return skin[elementName];
		}
		public static SkinElementInfo GetSkinElementInfo(ISkinProvider skinProvider, string elementName, Rectangle bounds) {
			return new SkinElementInfo(GetSkinElement(skinProvider, elementName), bounds);
		}
		public static void DrawSkinElement(ISkinProvider lookAndFeel, GraphicsCache cache, string elementName, Rectangle bounds) {
			ObjectPainter.DrawObject(cache, SkinElementPainter.Default, GetSkinElementInfo(lookAndFeel, elementName, bounds));
		}
		/// <summary>
		/// Same as the overload above, except that the image index is set on the element info
		/// before it is painted.
		/// </summary>
		public static void DrawSkinElement(ISkinProvider lookAndFeel, GraphicsCache cache, string elementName, Rectangle bounds, int imageIndex) {
			SkinElementInfo element = GetSkinElementInfo(lookAndFeel, elementName, bounds);
			element.ImageIndex = imageIndex;
			ObjectPainter.DrawObject(cache, SkinElementPainter.Default, element);
		}
	}
}
