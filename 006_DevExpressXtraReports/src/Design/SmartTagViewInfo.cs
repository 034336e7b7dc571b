/*
 * Plain holder of a smart tag's display state, its rectangle, a win-control flag and a
 * right-to-left flag.
 */
using System.Drawing;

namespace DevExpress.XtraReports.Design {
	public class SmartTagViewInfo {
		public SmartTagState SmartTagState { get; set; }
		public RectangleF SmartTagRect { get; set; }
		public bool IsWinControlItem { get; set; }
		public bool RightToLeft { get; set; }
	}
}
