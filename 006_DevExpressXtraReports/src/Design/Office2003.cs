/*
 * Two design-surface color schemes derive from Office2003NormalColor and override selected color
 * properties with fixed RGB values for the report background, rulers, corner panel, popup forms,
 * component tray, smart tags and bands. Any property a scheme does not override keeps the base
 * value, so Office2003Metallic gets ReportBackground, SliderContentOuter, BandButtonSign and
 * BandButtonBorderColorsLevel0 from the base. Array properties build a new array on every read, so
 * changing a returned array never alters later reads.
 */
using DevExpress.XtraBars.Styles;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.Drawing;
namespace DevExpress.XtraReports.Design {
	/// <summary>
	/// Every color here is an opaque fixed RGB value; SliderContentOuter, BandButtonSign, the
	/// second band border color and the second band button border color all use 96,128,88, so
	/// change them together to keep them matching.
	/// </summary>
	public class Office2003Homestead: Office2003NormalColor {
		public override Color ReportBackground {
			get { return Color.FromArgb(246, 250, 224); }
		}
		public override Color RulerBackground {
			get { return Color.FromArgb(226, 231, 191); }
		}
		public override Color CornerPanelOuterBorder {
			get { return Color.FromArgb(117, 141, 94); }
		}
		public override Color CornerPanelInnerBorder {
			get { return Color.White; }
		}
		public override Color RulerRightMargin {
			get { return Color.FromArgb(171, 192, 138); }
		} 
		public override Color PopupFormBackground1 {
			get { return Color.FromArgb(233, 227, 187); }
		}
		public override Color PopupFormBackground2 {
			get { return Color.FromArgb(230, 234, 208); }
		}
		public override Color PopupFormCaption1 {
			get { return Color.FromArgb(210, 223, 174); }
		}
		public override Color PopupFormCaption2 {
			get { return Color.FromArgb(162, 177, 129); }
		}
		public override Color PopupFormText {
			get { return Color.FromArgb(90, 107, 70); }
		}
		public override Color ComponentTrayBackground { 
			get { return  Color.FromArgb(223, 223, 183); }
		}
		public override Color SliderContentOuter { 
			get { return  Color.FromArgb(96, 128, 88); }
		}
		public override Color BandButtonSign { 
			get { return  Color.FromArgb(96, 128, 88); }
		} 
		/// <summary>
		/// Equals RulerBackground in this scheme.
		/// </summary>
		public override Color SmartTagBackColor {
			get { return Color.FromArgb(226, 231, 191); }
		}
		/// <summary>
		/// Four entries, with the same count and order as in Office2003Metallic.
		/// </summary>
		public override Color[] BandColorsLevel0 {
			get {
				return new Color[]{
				Color.FromArgb(244, 247, 222),
				Color.FromArgb(185, 199, 148),
				Color.FromArgb(247, 249, 230),
				Color.FromArgb(202, 214, 174)};
			}
		}
		/// <summary>
		/// White first, then the same 96,128,88 used by SliderContentOuter.
		/// </summary>
		public override Color[] BandBorderColorsLevel0 {
			get {
				return new Color[]{
				Color.White,
				Color.FromArgb(96, 128, 88)};
			}
		}
		public override Color[] BandButtonBorderColorsLevel0 {
			get {
				return new Color[]{Color.FromArgb(136, 172, 127), Color.FromArgb(96, 128, 88)};
			}
		}
	}
	/// <summary>
	/// Overrides fewer members than Office2003Homestead; the rest come from Office2003NormalColor.
	/// </summary>
	public class Office2003Metallic : Office2003NormalColor {
		public override Color RulerBackground {
			get { return Color.FromArgb(223, 223, 234); }
		}
		public override Color CornerPanelOuterBorder {
			get { return Color.FromArgb(124, 124, 148); }
		}
		public override Color CornerPanelInnerBorder {
			get { return Color.White; }
		}
		public override Color RulerRightMargin {
			get { return Color.FromArgb(177, 176, 195); }
		}
		public override Color PopupFormBackground1 {
			get { return Color.FromArgb(212, 213, 229); }
		}
		public override Color PopupFormBackground2 {
			get { return Color.FromArgb(227, 227, 236); }
		}
		public override Color PopupFormCaption1 {
			get { return Color.FromArgb(208, 208, 223); }
		}
		public override Color PopupFormCaption2 {
			get { return Color.FromArgb(169, 168, 191); }
		}
		public override Color PopupFormText {
			get { return Color.FromArgb(92, 91, 121); }
		}
		public override Color ComponentTrayBackground {
			get { return Color.FromArgb(184, 187, 205); }
		}
		/// <summary>
		/// Equals RulerBackground, as in the Homestead scheme.
		/// </summary>
		public override Color SmartTagBackColor {
			get { return Color.FromArgb(223, 223, 234); }
		}
		public override Color[] BandColorsLevel0 {
			get {
				return new Color[]{
				Color.FromArgb(242, 242, 249),
				Color.FromArgb(155, 154, 184),
				Color.FromArgb(245, 245, 250),
				Color.FromArgb(180, 178, 201)};
			}
		}
		/// <summary>
		/// Second entry repeats CornerPanelOuterBorder.
		/// </summary>
		public override Color[] BandBorderColorsLevel0 {
			get {
				return new Color[]{
				Color.White,
				Color.FromArgb(124, 124, 148)};
			}
		}
	}
}
