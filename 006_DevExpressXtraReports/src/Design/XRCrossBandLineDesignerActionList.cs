/*
 * Adds a smart-tag panel for a cross-band line's color and dash style. It reads values from the
 * component and writes them through SetPropertyValue.
 */
namespace DevExpress.XtraReports.Design {
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Drawing.Drawing2D;
	using DevExpress.XtraReports.UI;
	using DevExpress.XtraReports.UI.PivotGrid.Design;

	public class XRCrossBandLineDesignerActionList : XRCrossBandControlDesignerActionList {
		XRCrossBandLine CrossBandLine { 
			get { return (XRCrossBandLine)Component; }
		}
		public XRCrossBandLineDesignerActionList(XRControlDesigner designer) : base(designer) { }
		public Color ForeColor {
			get { return CrossBandLine.ForeColor; }
			set { SetPropertyValue("ForeColor", value); }
		}
		/// <summary>
		/// Values are converted for display with LineStyleTypeConverter instead of the default enum
		/// converter.
		/// </summary>
		[TypeConverter(typeof(LineStyleTypeConverter))]
		public DashStyle LineStyle {
			get { return CrossBandLine.LineStyle; }
			set { SetPropertyValue("LineStyle", value); }
		}
		/// <summary>
		/// Replaces the base items rather than adding to them, so AnchorVertical is not listed
		/// here. It comes only from the separately registered base list.
		/// </summary>
		protected override void FillActionItemCollection(DesignerActionItemCollection actionItems) {
			AddPropertyItem(actionItems, "ForeColor", "ForeColor");
			AddPropertyItem(actionItems, "LineStyle", "LineStyle");
		}
	}
}
