/*
 * Smart-tag action list that exposes an XRRichText's CanGrow and CanShrink as Grow and Shrink,
 * only outside in-place editing. Getters cast Component to XRRichText and read it directly, while
 * setters go through SetPropertyValue with the real property name.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class XRRichTextDesignerActionList3 : XRControlBaseDesignerActionList {
		public bool Shrink {
			get {
				return ((XRRichText)Component).CanShrink;
			}
			set {
				SetPropertyValue("CanShrink", value);
			}
		}
		public bool Grow {
			get {
				return ((XRRichText)Component).CanGrow;
			}
			set {
				SetPropertyValue("CanGrow", value);
			}
		}
		public XRRichTextDesignerActionList3(XRTextControlDesigner designer) : base(designer) { }
		protected override void FillActionItemCollection(DesignerActionItemCollection actionItems) {
			if(!IsInplaceEditingMode) {
				AddPropertyItem(actionItems, "CanGrow", "Grow");
				AddPropertyItem(actionItems, "CanShrink", "Shrink");
			}
		}
	}
}
