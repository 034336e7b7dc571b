/*
 * Draws the horizontal ruler's tick marks. The marking rectangle spans the ruler's full client
 * height, and dots, separators and numbers are centred on its vertical middle. The ruler's zero
 * point sits at the left margin, or at the right margin when the page is right-to-left. Marking is
 * drawn in two passes from that point: one with a positive length toward one edge and one with a
 * negative length toward the other.
 */
using System;
using System.Drawing;
using DevExpress.XtraPrinting.Native;
namespace DevExpress.XtraReports.Design.Ruler {
	public class HRulerSection : RulerSection {
		public HRuler Ruler { get { return (HRuler)base.Ruler; } }
		public override int ViewInfoIndex { get { return 0; } }
		public HRulerSection(int workPlaceLength)
			: base(workPlaceLength) {
		}
		protected internal override void UpdateBounds(System.Drawing.Point pos) {
			fMarkingBounds = new Rectangle(pos.X, pos.Y, fLength, this.Ruler.ClientBounds.Height);
		}
		protected override void DrawMarking(RulerViewInfo e, Graphics gr, Brush textBrush, Brush markBrush) {
			DrawMarkingCore(e, gr, e.SectionBounds.Width, e.SectionBounds.Left, textBrush, markBrush);
		}
		protected override int GetClientCenter(Rectangle bounds) {
			return RectHelper.CenterOf(bounds).Y;
		}
		protected override void DrawDot(Graphics gr, int clientCenter, int offset, Brush markBrush) {
			// A dot is 1 pixel wide and 2 pixels tall, centred on the middle line.
			gr.FillRectangle(markBrush, offset, clientCenter - 1, 1, 2);
		}
		protected override void DrawSeparator(Graphics gr, int clientCenter, int offset, Brush markBrush) {
			// A separator is 6 pixels tall, spanning 3 pixels above and 3 below the centre.
			gr.FillRectangle(markBrush, offset, clientCenter - 3, 1, 6);
		}
		protected override void DrawValue(Graphics gr, int clientCenter, int offset, int sign, Brush textBrush) {
			SizeF sz = gr.MeasureString(sign.ToString(), fFont);
			// Shifting left by half the measured width centres the number on the tick offset.
			int x = Convert.ToInt32(offset - sz.Width / 2F);
			int y = clientCenter - Convert.ToInt32(sz.Height / 2F);
			DrawStringCore(gr, fFont, x, y, sz, sign.ToString(), textBrush);
		}
		protected override void DrawMarkingCore(RulerViewInfo e, Graphics gr, int maxVal, int offset, Brush textBrush, Brush markBrush) {
			if(Ruler.RightToLeftLayout) {
				int right = Ruler.RightMargin;
				// Right-to-left example: with maxVal 800 and a right margin of 100, the origin is
				// offset+700. This pass covers the 100 pixels to the right and the next covers
				// -700.
				base.DrawMarkingCore(e, gr, right, offset + (maxVal - right), textBrush, markBrush);
				base.DrawMarkingCore(e, gr, -(maxVal - right), offset + (maxVal - right), textBrush, markBrush);
			} else {
				int left = Ruler.LeftMargin;
				// Example: with maxVal 800 and a left margin of 96, the origin is offset+96. This
				// pass covers 704 pixels and the next covers -96.
				base.DrawMarkingCore(e, gr, maxVal - left, offset + left, textBrush, markBrush);
				base.DrawMarkingCore(e, gr, -left, offset + left, textBrush, markBrush);
			}
		}
	}
}
