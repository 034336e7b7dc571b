/*
 * Paints the designer's small popup forms and sizes their caption text, in flat, Office 2003 and
 * skinned looks. DrawObject always paints the whole background first and the caption second. Each
 * look's caption step also draws the text through the shared DrawText in its own color.
 * CalcObjectMinBounds measures the text, stores CaptionHeight and TextBounds on the view info and
 * returns Bounds unchanged.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.XtraReports.Native;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Drawing;
using DevExpress.Skins;

namespace DevExpress.XtraReports.Design.View {
	#region Painter
	public class PopupFormPainter {
		/// <summary>
		/// These static fields are shared by all painters: the bold font used for both measuring
		/// and drawing the caption, the pixel inset of the text, and a no-wrap format that keeps
		/// the caption on one line.
		/// </summary>
		protected static Font defaultFont = new Font("Tahoma", 8, FontStyle.Bold);
		static int padding = 2;
		static StringFormat stringFormat = new StringFormat(StringFormatFlags.NoWrap);

		public void DrawObject(PopupFormViewInfo viewInfo, GraphicsCache cache) {
			DrawBackgroundCore(cache, viewInfo.Bounds);
			DrawCaptionBackground(viewInfo, cache);
		}
		/// <summary>
		/// The base painter draws nothing and its caption color is Color.Empty, so subclasses
		/// supply both.
		/// </summary>
		public virtual void DrawBackgroundCore(GraphicsCache cache, Rectangle bounds) {}
		protected virtual void DrawCaptionBackground(PopupFormViewInfo viewInfo, GraphicsCache cache) { }
		protected virtual void DrawText(PopupFormViewInfo viewInfo, GraphicsCache cache, Font font) {
			Brush brush = cache.GetSolidBrush(GetCaptionColor());
			cache.DrawString(viewInfo.Text, font, brush, viewInfo.TextBounds, stringFormat);
		}
		protected virtual Color GetCaptionColor() {
			return Color.Empty;
		}
		public virtual Rectangle CalcObjectMinBounds(PopupFormViewInfo viewInfo) {
			Rectangle result;
			// Measuring borrows the shared default graphics, and the finally block releases it
			// even if measuring throws.
			GraphicsInfo.Default.AddGraphics(null);
			GraphicsCache cache;
			try {
				cache = GraphicsInfo.Default.Cache;
				// An extra "w" is added to the measured text, but only the height is used: text 13
				// px tall gives 19.5, which is truncated to a caption height of 19.
				SizeF size = cache.CalcTextSize(viewInfo.Text + "w", defaultFont, stringFormat, int.MaxValue);
				size.Height *= 1.5f;
				viewInfo.CaptionHeight = (int)size.Height;
				// Text bounds start at the form's top-left corner with the measured size rounded
				// up, then move 2 px right and 2 px down.
				viewInfo.TextBounds = new Rectangle(viewInfo.Bounds.Location, Size.Ceiling(cache.CalcTextSize(viewInfo.Text, defaultFont, stringFormat, int.MaxValue)));
				viewInfo.TextBounds = SkinPaintHelper.OffsetRectangle(viewInfo.TextBounds, padding, padding);
				result = viewInfo.Bounds;
			} finally {
				GraphicsInfo.Default.ReleaseGraphics();
			}
			return result;
		}
	}
	#endregion
	#region PopupFormPainterOffice2003
	public class PopupFormPainterOffice2003 : PopupFormPainterFlat {
		public override void DrawBackgroundCore(GraphicsCache cache, Rectangle bounds) {
			cache.FillRectangle(cache.GetGradientBrush(bounds,
				Office2003PaintHelper.Colors.PopupFormBackground1,
				Office2003PaintHelper.Colors.PopupFormBackground2,
				LinearGradientMode.BackwardDiagonal), bounds);
			// The border around the whole form uses the same color as the caption text.
			cache.DrawRectangle(cache.GetPen(Office2003PaintHelper.Colors.PopupFormText), bounds);
		}
		protected override void DrawCaptionBackground(PopupFormViewInfo viewInfo, GraphicsCache cache) {
			Rectangle captionRect = viewInfo.GetCaptionRect();
			cache.FillRectangle(cache.GetGradientBrush(captionRect, Office2003PaintHelper.Colors.PopupFormCaption1, Office2003PaintHelper.Colors.PopupFormCaption2, LinearGradientMode.Horizontal), captionRect);
			cache.DrawRectangle(cache.GetPen(Office2003PaintHelper.Colors.PopupFormText), captionRect);
			DrawText(viewInfo, cache, defaultFont);
		}
		protected override Color GetCaptionColor() {
			return Office2003PaintHelper.Colors.PopupFormText;
		}
	}
	#endregion
	#region PopupFormPainterFlat
	public class PopupFormPainterFlat : PopupFormPainter {
		public override void DrawBackgroundCore(GraphicsCache cache, Rectangle bounds) {
			cache.FillRectangle(cache.GetGradientBrush(bounds,
				Color.FromArgb(250, 248, 246), Color.FromArgb(236, 233, 216),
				LinearGradientMode.Horizontal),
				bounds);
			FlatPaintHelper.DrawBorders(cache, bounds, FlatPaintHelper.BorderColor);
		}
		protected override void DrawCaptionBackground(PopupFormViewInfo viewInfo, GraphicsCache cache) {
			cache.FillRectangle(cache.GetSolidBrush(Color.FromArgb(212, 208, 200)), viewInfo.GetCaptionRect());
			FlatPaintHelper.DrawBorders(cache, viewInfo.GetCaptionRect(), FlatPaintHelper.BorderColor);
			DrawText(viewInfo, cache, defaultFont);
		}
		protected override Color GetCaptionColor() {
			return Color.Black;
		}
	}
	#endregion
	#region PopupFormPainterSkin
	public class PopupFormPainterSkin : PopupFormPainter {
		UserLookAndFeel lookAndFeel;
		public PopupFormPainterSkin(UserLookAndFeel lookAndFeel) {
			this.lookAndFeel = lookAndFeel;
		}
		public override void DrawBackgroundCore(GraphicsCache cache, Rectangle bounds) {
			SkinPaintHelper.DrawSkinElement(lookAndFeel, cache, ReportsSkins.SkinPopupFormBackground, bounds);
		}
		protected override void DrawCaptionBackground(PopupFormViewInfo viewInfo, GraphicsCache cache) {
			SkinPaintHelper.DrawSkinElement(lookAndFeel, cache, ReportsSkins.SkinPopupFormCaption, viewInfo.GetCaptionRect());
			SkinElement element = ReportsSkins.GetSkin(lookAndFeel)[ReportsSkins.SkinPopupFormCaption];
			// Bold or regular follows the skin caption element's FontBold setting, and the font is
			// derived from the shared default font.
			Font font = cache.GetFont(defaultFont, element.Color.FontBold ? FontStyle.Bold : FontStyle.Regular);
			DrawText(viewInfo, cache, font);
		}
		protected override Color GetCaptionColor() {
			SkinElement element = SkinPaintHelper.GetSkinElement(lookAndFeel, ReportsSkins.SkinPopupFormCaption);
			return element.Color.GetForeColor();
		}
		public override Rectangle CalcObjectMinBounds(PopupFormViewInfo viewInfo) {
			// The base call measures the text and sets CaptionHeight and TextBounds, then the
			// skin's caption content margins are added. With margins left 4, top 3 and bottom 5,
			// the text moves 4 right and 3 down, and the caption grows by 8.
			base.CalcObjectMinBounds(viewInfo);
			SkinElement element = SkinPaintHelper.GetSkinElement(lookAndFeel, ReportsSkins.SkinPopupFormCaption);
			int paddingX = element.ContentMargins.Left;
			int paddingY = element.ContentMargins.Top;
			viewInfo.TextBounds = SkinPaintHelper.OffsetRectangle(viewInfo.TextBounds, paddingX, paddingY);
			viewInfo.CaptionHeight += paddingY + element.ContentMargins.Bottom;
			return viewInfo.Bounds;
		}
	}
	#endregion
}
