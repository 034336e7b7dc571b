/*
 * Supplies a band caption that takes no space: a design frame with empty text that never expands
 * and ignores being set, and a caption view info whose height is always zero and that has no top
 * or bottom border, so a band built on it shows no caption strip.
 */
using System.Drawing;
using DevExpress.XtraReports.Design;

namespace DevExpress.XtraReports.Design.View {
	internal class EmptyDesignFrame : IDesignFrame {
		public DevExpress.XtraReports.UI.Band Band { get; private set; }
		bool IDesignFrame.Expanded {
			get {
				return false;
			}
			set {
			}
		}
		string IDesignFrame.Text { get { return string.Empty; } }
		public EmptyDesignFrame(DevExpress.XtraReports.UI.Band band) {
			Band = band;
		}
	}

	public class EmptyCaptionViewInfo : BandCaptionViewInfo {
		public override bool HasTopBorder {
			get { return false; }
			set { }
		}
		public override bool HasBottomBorder {
			get { return false; }
			set { }
		}
		public EmptyCaptionViewInfo(IDesignFrame designFrame) : base(designFrame, null, 0) { }
		public EmptyCaptionViewInfo(DevExpress.XtraReports.UI.Band band) : base(new EmptyDesignFrame(band), null, 0) { }

		protected override int GetCaptionHeight(bool hasBottomBorder) {
			return 0;
		}
		public override void Calculate(PointF location, float width) {
			// Button, image and text bounds all collapse to zero-size points at the leading edge,
			// which is location.X + width when RightToLeft is set and location otherwise.
			fButtonBounds = fImageBounds = fTextBounds = new RectangleF(RightToLeft ? new PointF(location.X + width, location.Y) : location, SizeF.Empty);
			Bounds = new RectangleF(location.X, location.Y, width, CaptionHeight);
		}
	}
}
