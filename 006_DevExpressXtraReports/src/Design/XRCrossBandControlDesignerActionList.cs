/*
 * Exposes a cross-band control's vertical anchoring as a smart-tag item. Reads come straight from
 * the component, and writes go through SetPropertyValue by property name.
 */
namespace DevExpress.XtraReports.Design {
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using DevExpress.XtraReports.Design.Commands;
	using DevExpress.XtraReports.Localization;
	using DevExpress.XtraReports.UI;
	using DevExpress.XtraReports.UI.PivotGrid.Design;
	using System.ComponentModel.Design;
	public class XRCrossBandControlDesignerActionList : XRControlBaseDesignerActionList {
		public XRCrossBandControlDesignerActionList(XRControlDesigner designer) : base(designer) { }
		public VerticalAnchorStyles AnchorVertical { 
			// The cast assumes the component is an XRCrossBandControl; any other type throws
			// InvalidCastException.
			get { return ((XRCrossBandControl)Component).AnchorVertical; }
			set { SetPropertyValue("AnchorVertical", value); }
		}
		protected override void FillActionItemCollection(DesignerActionItemCollection actionItems) {
			// Derived lists override this without calling it, so a designer must register this
			// list separately to show the anchoring item.
			AddPropertyItem(actionItems, "AnchorVertical", "AnchorVertical");
		}
	}
}
