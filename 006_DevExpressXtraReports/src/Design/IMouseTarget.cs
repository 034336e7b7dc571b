/*
 * Receives mouse events routed from report bands and answers whether it contains a point within a
 * band view. It also commits a rectangular selection with a fallback component and reports whether
 * it has been disposed.
 */
using System;
using System.Drawing;
using System.Security;
using DevExpress.XtraReports.Design.View;

namespace DevExpress.XtraReports.Design {
	public interface IMouseTarget {
		void HandleMouseMove(object sender, BandMouseEventArgs e);
		void HandleMouseDown(object sender, BandMouseEventArgs e);
		void HandleMouseUp(object sender, BandMouseEventArgs e);
		void HandleDoubleClick(object sender, BandMouseEventArgs e);
		void HandleMouseLeave(object sender, EventArgs e);
		bool ContainsPoint(Point pt, BandViewInfo viewInfo);
		void CommitSelection(RectangleF bounds, System.ComponentModel.IComponent defaultSelection);
		bool IsDisposed { get; }
	}
}
