/*
 * Offers ForeColor, BackColor and Font on a control's smart tag. Getters read the values straight
 * from the control, and setters hand each new value to SetPropertyValue by property name.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;
using System.Drawing;

namespace DevExpress.XtraReports.Design {
	public class XRControlStyleDesignerActionList : XRControlBaseDesignerActionList {
		public System.Drawing.Color ForeColor {
			get { 
				return ((XRControl)Component).ForeColor;
			}
			set { SetPropertyValue("ForeColor", value); }
		}

		public System.Drawing.Color BackColor {
			get { 
				return ((XRControl)Component).BackColor;
			}
			set { SetPropertyValue("BackColor", value); }
		}

		/// <summary>
		/// Font edits in the panel open XRFontEditor rather than the default font editor.
		/// </summary>
		[Editor(typeof(XRFontEditor), typeof(UITypeEditor))]
		public Font Font {
			get { 
				return ((XRControl)Component).Font;
			}
			set { SetPropertyValue("Font", value); }
		}

		public XRControlStyleDesignerActionList(XRControlDesigner designer) : base(designer) { }
		protected override void FillActionItemCollection(DesignerActionItemCollection actionItems) {
			// All three items are left out while a text control is being edited in place, so the
			// panel is empty then.
			if (!IsInplaceEditingMode) {
				AddPropertyItem(actionItems, "ForeColor", "ForeColor");
				AddPropertyItem(actionItems, "BackColor", "BackColor");
				AddPropertyItem(actionItems, "Font", "Font");
			}
		}
	}
}
