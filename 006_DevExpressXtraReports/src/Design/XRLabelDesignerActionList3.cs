/*
 * Provides the label's layout smart-tag items. Each property reads the XRLabel directly and writes
 * through SetPropertyValue using the label property's name, with Grow and Shrink mapping to
 * CanGrow and CanShrink. Subclasses can retype Grow and Shrink and drop the AutoWidth item.
 */
using System.ComponentModel.Design;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.Design;
using DevExpress.XtraReports.Design.Commands.UI;
using DevExpress.XtraPrinting.Native;
namespace DevExpress.XtraReports.Design {
	public class XRLabelDesignerActionList3 : XRControlBaseDesignerActionList {
		/// <summary>
		/// Overridden to false by XRTableCellDesignerActionList.
		/// </summary>
		protected virtual bool ShouldAddAutoWidthProperty { get { return true; } }
		public bool AutoWidth { 
			get { return ((XRLabel)Component).AutoWidth; }
			set {
				SetPropertyValue("AutoWidth", value);
			}
		}
		[TypeConverter(typeof(CanGrowCanShrinkConverter))]
		public virtual bool Shrink {
			get { return ((XRLabel)Component).CanShrink; }
			set {
				SetPropertyValue("CanShrink", value);
			}
		}
		[TypeConverter(typeof(CanGrowCanShrinkConverter))]
		public virtual bool Grow {
			get { return ((XRLabel)Component).CanGrow; }
			set {
				SetPropertyValue("CanGrow", value);
			}
		}
		public bool Multiline {
			get { return ((XRLabel)Component).Multiline; }
			set {
				SetPropertyValue("Multiline", value);
			}
		}
		public bool WordWrap {
			get { return ((XRLabel)Component).WordWrap; }
			set {
				SetPropertyValue("WordWrap", value);
			}
		}
		public XRLabelDesignerActionList3(XRTextControlDesigner designer)
			: base(designer) {
		}
		protected override void FillActionItemCollection(DesignerActionItemCollection actionItems) {
			// No layout items are offered while the text is being edited in place.
			if(!IsInplaceEditingMode) {
				if(ShouldAddAutoWidthProperty)
					AddPropertyItem(actionItems, "AutoWidth", "AutoWidth");
				AddPropertyItem(actionItems, "CanGrow", "Grow");
				AddPropertyItem(actionItems, "CanShrink", "Shrink");
				AddPropertyItem(actionItems, "Multiline", "Multiline");
				AddPropertyItem(actionItems, "WordWrap", "WordWrap");
			}
		}
	}
}
