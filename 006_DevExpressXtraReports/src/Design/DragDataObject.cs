/*
 * Holds the state of a drag in the report designer: the dragged controls with their bounds, one
 * primary control, and the pointer offset captured when the drag began.
 */
using System.ComponentModel.Design;
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class DragDataObject {
		readonly XRControl[] controls;
		readonly RectangleF[] controlRects;
		readonly PointF startOffset;
		readonly XRControl primaryControl;
		public XRControl PrimaryControl { get { return primaryControl; } }
		public XRControl[] Controls { get { return controls; } }
		public RectangleF[] ControlRects { get { return controlRects; } }
		public DragDataObject(XRControl[] controls, XRControl primaryControl, RectangleF[] controlRects, PointF startOffset) {
			this.primaryControl = primaryControl;
			this.controls = controls;
			this.controlRects = controlRects;
			this.startOffset = startOffset;
		}
		/// <summary>
		/// Maps a pointer position back to the drag origin, e.g. point (50,30) with offset (10,5)
		/// gives (40,25).
		/// </summary>
		public virtual PointF SubtractStartOffset(PointF point) {
			return new PointF(point.X - startOffset.X, point.Y - startOffset.Y);
		}
		/// <summary>
		/// Returns true at the first rotatable control, so an empty array gives false.
		/// </summary>
		public bool ControlsContainRotatable(IDesignerHost host) {
			foreach(XRControl c in controls)
				if(XRControlDesigner.IsControlRotatable(c, host)) return true;
			return false;
		}
	}
}
