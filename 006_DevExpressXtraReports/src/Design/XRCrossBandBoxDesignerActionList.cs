/*
 * Supplies a smart-tag panel for a cross-band box's borders: which sides are drawn, their color
 * and their width. Getters read the XRCrossBandBox directly, and setters go through
 * SetPropertyValue.
 */
namespace DevExpress.XtraReports.Design {
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Drawing;
	using System.Drawing.Design;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraReports.UI;
	using DevExpress.XtraReports.UI.PivotGrid.Design;
	public class XRCrossBandBoxDesignerActionList : XRCrossBandControlDesignerActionList {
		XRCrossBandBox CrossBandBox { 
			get { return (XRCrossBandBox)Component; }
		}
		public XRCrossBandBoxDesignerActionList(XRControlDesigner designer) : base(designer) { }
		public Color BorderColor {
			get { return CrossBandBox.BorderColor; }
			set { SetPropertyValue("BorderColor", value); }
		}
		public float BorderWidth {
			get { return CrossBandBox.BorderWidth; }
			set { SetPropertyValue("BorderWidth", value); }
		}
		/// <summary>
		/// BordersEditor replaces the default editor for choosing the BorderSide flags.
		/// </summary>
		[Editor(typeof(BordersEditor), typeof(UITypeEditor))]
		public BorderSide Borders {
			get { return CrossBandBox.Borders; }
			set { SetPropertyValue("Borders", value); }
		}
		/// <summary>
		/// Overrides the base items rather than extending them, so anchoring does not appear in
		/// this panel. Items show sides first, then color, then width.
		/// </summary>
		protected override void FillActionItemCollection(DesignerActionItemCollection actionItems) {
			AddPropertyItem(actionItems, "Borders", "Borders");
			AddPropertyItem(actionItems, "BorderColor", "BorderColor");
			AddPropertyItem(actionItems, "BorderWidth", "BorderWidth");
		}
	}
}
