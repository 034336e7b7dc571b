/*
 * Event data carrying an array of rectangles. The array is stored and returned as given, not
 * copied.
 */
using System;
using System.Drawing;

namespace DevExpress.XtraReports.Design {
	public class BoundsEventArgs : EventArgs {
		RectangleF[] bounds;
		public RectangleF[] Bounds {
			get { return bounds; }
		}
		public BoundsEventArgs(RectangleF[] bounds) {
			this.bounds = bounds;
		}
	}
}
