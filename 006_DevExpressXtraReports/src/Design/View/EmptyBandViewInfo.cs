/*
 * Builds bands that hold no controls. An empty controls provider gives a zero-length list and
 * empty warning dictionaries, and EmptyBandViewInfo passes it to the base with no caption painter.
 * SatelliteBandViewInfo draws borders on chosen sides and gives resize hit zones only on those
 * sides. The margin variants switch to a dashed, margin-colored border and remove some zones.
 */
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraReports.Design;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;
using System.Collections;

namespace DevExpress.XtraReports.Design.View {
	/// <summary>
	/// The base view info gets empty collections, so any walk over band controls or their warnings
	/// finds none.
	/// </summary>
	internal class EmptyBandControlsProvider : IBandControlsProvider {
		public IList BandControls { get; private set; }
		public Dictionary<XRControl, XRControlWarning> ControlsInfo { get; private set; }
		public Dictionary<XRControl, XRControlWarning> XBandControlsInfo { get; private set; }
		public EmptyBandControlsProvider() {
			BandControls = new object[0];
			ControlsInfo = new Dictionary<XRControl, XRControlWarning>();
			XBandControlsInfo = new Dictionary<XRControl, XRControlWarning>();
		}
	}

	public class EmptyBandViewInfo : BandViewInfo {
		/// <summary>
		/// With no child controls, the bounds with children are just the band's own bounds.
		/// </summary>
		public override Rectangle BoundsWithChildren { get { return Bounds; } }
		public EmptyBandViewInfo(float bandHeight, float bandWidth, IDesignerHost host, IBandViewPainter painter, BandCaptionViewInfo captionViewInfo) : base(bandHeight, bandWidth, host, painter, null, captionViewInfo, new EmptyBandControlsProvider()) { }
	}

	public class SatelliteBandViewInfo : EmptyBandViewInfo {
		public DevExpress.XtraPrinting.BorderSide Sides { get; private set; }
		public Band Satellite { get; private set; }
		/// <summary>
		/// A side's hit zone is empty unless its flag is in Sides; for example Sides = Left | Top
		/// gives left and top zones, while the right and bottom zones are Rectangle.Empty and never
		/// match a hit test.
		/// </summary>
		public override Rectangle LeftSideHitTestBounds {
			get { return HasSide(DevExpress.XtraPrinting.BorderSide.Left) ? GetLeftSideHitTestBounds(Bounds) : Rectangle.Empty; }
		}
		public override Rectangle RightSideHitTestBounds {
			get { return HasSide(DevExpress.XtraPrinting.BorderSide.Right) ? GetRightSideHitTestBounds(Bounds) : Rectangle.Empty; }
		}
		public override Rectangle TopSideHitTestBounds {
			get { return HasSide(DevExpress.XtraPrinting.BorderSide.Top) ? GetTopSideHitTestBounds() : Rectangle.Empty; }
		}
		public override Rectangle BottomSideHitTestBounds {
			get { return HasSide(DevExpress.XtraPrinting.BorderSide.Bottom) ? GetBottomSideHitTestBounds() : Rectangle.Empty; }
		}
		public System.Drawing.Drawing2D.DashStyle BorderStyle { get; set; }
		public Color BorderColor { get; set; }
		public SatelliteBandViewInfo(float bandHeight, float bandWidth, IDesignerHost host, IBandViewPainter painter, DevExpress.XtraPrinting.BorderSide sides, Band band, Band satellite)
			: base(bandHeight, bandWidth, host, painter, new EmptyCaptionViewInfo(band)) {
			Sides = sides;
			// The same flags decide both which borders are drawn and which sides are hit-tested.
			Borders = sides;
			Satellite = satellite;
			BorderStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			BorderColor = BandColors.BorderColor;
		}
		protected bool HasSide(DevExpress.XtraPrinting.BorderSide side) {
			// HasFlag is true only when every bit of side is set, so passing one side tests just
			// that flag.
			return Sides.HasFlag(side);
		}
	}

	abstract class MarginBandViewInfo : SatelliteBandViewInfo {
		public abstract bool IsRightSide { get; }
		public MarginBandViewInfo(float bandHeight, float bandWidth, DevExpress.XtraPrinting.BorderSide sides, IDesignerHost host, Band band, Band satellite)
			: base(bandHeight, bandWidth, host, new MarginBandViewPainter(), sides, band, satellite) {
			// The base constructor has already set a solid border, so these values replace it.
			BorderStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			BorderColor = BandColors.MarginColor;
		}
	}

	class LeftMarginBandViewInfo : MarginBandViewInfo {
		public override bool IsRightSide { get { return false; } }
		public override Rectangle RightSideHitTestBounds {
			// The left margin's right edge gets a hit zone only while the page is wider than both
			// margins together; for example PageWidth 850 with margins 100 and 100 keeps it, but
			// margins 450 and 400 remove it.
			get { return PageWidthGreaterMargins(Band.RootReport) ? base.RightSideHitTestBounds : Rectangle.Empty; }
		}
		static bool PageWidthGreaterMargins(XtraReport r) {
			return r.PageWidth > (r.Margins.Left + r.Margins.Right);
		}
		public LeftMarginBandViewInfo(float bandHeight, float bandWidth, DevExpress.XtraPrinting.BorderSide sides, IDesignerHost host, Band band, Band satellite)
			: base(bandHeight, bandWidth, sides, host, band, satellite) { }
	}

	class RightMarginBandViewInfo : MarginBandViewInfo {
		public override bool IsRightSide { get { return true; } }
		public override Rectangle LeftSideHitTestBounds {
			get {
				// When the right side is on, the left zone is dropped if it overlaps the right
				// zone, so one point never matches both edges; without the right side the base
				// zone is used as is.
				if(HasSide(DevExpress.XtraPrinting.BorderSide.Right)) {
					Rectangle leftResultBounds = base.LeftSideHitTestBounds;
					return leftResultBounds.IntersectsWith(RightSideHitTestBounds) ? Rectangle.Empty : leftResultBounds;
				}
				return base.LeftSideHitTestBounds;
			}
		}
		public RightMarginBandViewInfo(float bandHeight, float bandWidth, DevExpress.XtraPrinting.BorderSide sides, IDesignerHost host, Band band, Band satellite)
			: base(bandHeight, bandWidth, sides, host, band, satellite) {
		}
	}

}
