/*
 * Holds the event arguments that carry a ruler section, and the view info that holds a ruler's
 * bounds, section bounds and view offset. The view info's orientation comes from the ruler's
 * runtime type.
 */
using System;
using System.Drawing;
namespace DevExpress.XtraReports.Design.Ruler {
	public class RulerSectionEventArgs : EventArgs {
		public RulerSection RulerSection { get; private set; }
		public RulerSectionEventArgs(RulerSection section) {
			RulerSection = section;
		}
	}
	public class RulerViewInfo {
		public RulerBase Ruler { get; private set; }
		public View.RulerOrientation RulerOrientation { get; private set; }
		public Rectangle Bounds { get; set; }
		public Rectangle SectionBounds { get; set; }
		public Point ViewOffset { get; set; }
		public RulerViewInfo(RulerBase ruler) {
			this.Ruler = ruler;
			// Any ruler that is neither HRuler nor VRuler leaves RulerOrientation at its default
			// value.
			if(ruler is HRuler)
				RulerOrientation = View.RulerOrientation.Horizontal;
			else if(ruler is VRuler)
				RulerOrientation = View.RulerOrientation.Vertical;
		}
	}
}
