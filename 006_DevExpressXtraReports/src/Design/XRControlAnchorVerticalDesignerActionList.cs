/*
 * Exposes a control's AnchorVertical on its smart tag, reading the value from the control and
 * writing it by name through SetPropertyValue.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class XRControlAnchorVerticalDesignerActionList : XRControlBaseDesignerActionList {
		public VerticalAnchorStyles AnchorVertical {
			get => ((XRControl)Component).AnchorVertical;
			set => SetPropertyValue("AnchorVertical", value);
		}

		public XRControlAnchorVerticalDesignerActionList(XRControlDesigner designer) : base(designer) { }
		/// <summary>
		/// Always shows the single AnchorVertical item, with no in-place editing check.
		/// </summary>
		protected override void FillActionItemCollection(DesignerActionItemCollection actionItems) {
			AddPropertyItem(actionItems, "AnchorVertical", "AnchorVertical");
		}
	}
}
