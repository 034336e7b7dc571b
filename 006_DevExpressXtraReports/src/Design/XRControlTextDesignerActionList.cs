/*
 * Exposes a text element's text, expression, data binding and embedded-field bindings as panel
 * properties. The base class decides the binding mode, and the fill method shows only the items
 * that fit that mode.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

using DevExpress.Data;
using DevExpress.Data.Browsing.Design;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design.Expressions;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class XRControlTextDesignerActionList : XRControlTextDesignerActionListBase {
		[RefreshProperties(RefreshProperties.All)]
		[TypeConverter(typeof(TextPropertyTypeConverter))]
		public string Text {
			get { return ((XRControl)Component).Text; }
			set { SetPropertyValue("Text", value); }
		}
		[Editor(typeof(TextExpressionEditor), typeof(UITypeEditor))]
		[AdditionalEditor(typeof(PopupExpressionValueEditor))]
		[TypeConverter(typeof(ExpressionPropertyTypeConverter))]
		public string TextExpression {
			get { return GetExpression("Text"); }
			// Skips the write when the expression is unchanged under ordinal comparison.
			set {
				if (!string.Equals(TextExpression, value, StringComparison.Ordinal))
					SetExpression("Text", value);
			}
		}
		[RefreshProperties(RefreshProperties.All)]
		public DesignBinding TextBinding {
			get { return ControlDesigner.GetDesignBinding("Text"); }
			set { ControlDesigner.SetBinding("Text", value); }
		}		
		[Editor(typeof(CustomDesignBindingEditor), typeof(UITypeEditor))]
		[RefreshProperties(RefreshProperties.All)]
		public DesignBinding MailMergeBinding {
			get { return GetMailMergeBinding(); }
			// Reports the edit as a "TextBinding" change, then rewrites the single embedded field
			// inside a transaction named after the Text property.
			set {
				UAlgoHelper.SendSetPropertyFromSmartTagData(Component, "TextBinding");
				SetMailMergeBinding(value, "Text");
			}
		}
		[Editor(typeof(CustomDesignBindingEditor), typeof(UITypeEditor))]
		[RefreshProperties(RefreshProperties.All)]
		public DesignBinding MailMergeEditingBinding {
			get { return GetMailMergeEditingBinding(); }
			// Reports the edit in the same way, but replaces the field selected in the in-place
			// editor instead of rewriting the stored text.
			set {
				UAlgoHelper.SendSetPropertyFromSmartTagData(Component, "TextBinding");
				SetMailMergeEditingBinding(value);
			}
		}
		protected override string BindingPropertyName { get { return "Text"; } }
		public XRControlTextDesignerActionList(XRTextControlDesigner designer) : base(designer) {
		}
		/// <summary>
		/// MailMergeEditing shows only the in-place field binding and stops there. MailMerge adds
		/// the field binding only when a single embedded field exists. ExpressionBindingEditing and
		/// None add no items at all.
		/// </summary>
		protected override void FillActionItemCollection(DesignerActionItemCollection actionItems) {
			MailMergeFieldInfo currentMailMergeInfo;
			TextBindingMode textBindingMode = GetTextBindingMode(out currentMailMergeInfo);
			if(textBindingMode == TextBindingMode.MailMergeEditing) {
				actionItems.Add(CreatePropertyItem("MailMergeEditingBinding", ReportStringId.UD_InplaceMailMergeBinding));
				return;
			}
			if(textBindingMode == TextBindingMode.MailMerge) {
				AddPropertyItem(actionItems, "Text", "Text");
				if(currentMailMergeInfo != null)
					actionItems.Add(CreatePropertyItem("MailMergeBinding", ReportStringId.UD_InplaceMailMergeBinding));
			} else if(textBindingMode == TextBindingMode.DataBinding) {
				AddPropertyItem(actionItems, "Text", "Text");
				actionItems.Add(CreatePropertyItem("TextBinding", ReportStringId.UD_DataBinding));
			} else if(textBindingMode == TextBindingMode.ExpressionBinding) {
				AddPropertyItem(actionItems, "Text", "Text");
				actionItems.Add(CreatePropertyItem("TextExpression", ReportStringId.UD_InplaceExpressionBinding));
			}
		}
	}
}
