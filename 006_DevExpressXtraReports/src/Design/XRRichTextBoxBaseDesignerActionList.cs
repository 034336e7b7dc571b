/*
 * Defines two smart-tag action lists for rich text controls. The first picks a single binding item
 * according to the control's text binding mode: mail-merge editing, mail merge, data binding or
 * expression binding. In mail-merge editing with a field at the caret, it also offers a format
 * string, which it reads and writes through a MailMergeFormatStringExtender. The second offers
 * either an Html expression or an Html binding item outside in-place editing. Each setter reports
 * the smart-tag change through UAlgoHelper before applying the value.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;
using DevExpress.Data;
using DevExpress.Data.Browsing.Design;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class XRRichTextBoxBaseDesignerActionList1 : XRControlTextDesignerActionListBase {
		/// <summary>
		/// Null unless the last FillActionItemCollection found a mail-merge field in editing mode;
		/// FormatString depends on it.
		/// </summary>
		MailMergeFormatStringExtender formatStringExtender;
		[
		EditorAttribute("DevExpress.XtraReports.Design.FormatStringEditor,DevExpress.XtraReports.v18.2.Extensions, Version=18.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor)),
		RefreshProperties(RefreshProperties.All)
		]
		public string FormatString {
			get {
				// With no extender the property reads as an empty string, and its setter does
				// nothing.
				if(formatStringExtender == null)
					return string.Empty;
				return formatStringExtender.GetFormatString();
			}
			set {
				if(formatStringExtender != null) {
					UAlgoHelper.SendSetPropertyFromSmartTagData(Component, "FormatString");
					// Validation runs before the editor is touched, so an invalid format leaves
					// the text unchanged.
					StringHelper.ValidateFormatString(value);
					// The selected field text is replaced with one built from the stored merge
					// info and the new format.
					TextControlDesigner.ReplaceSelection(GetEditorFormatString(formatStringExtender.MailMergeInfo, value));
					// The extender is rebuilt from the field now at the editor's caret, so the
					// next read returns the updated format.
					formatStringExtender = new MailMergeFormatStringExtender(TextControlDesigner.Editor.GetCurrentMailMergeFieldInfo());
				}
			}
		}
		[RefreshProperties(RefreshProperties.All)]
		public DesignBinding RtfBinding {
			get {
				return ControlDesigner.GetDesignBinding("Rtf");
			}
			set {
				UAlgoHelper.SendSetPropertyFromSmartTagData(Component, "RtfBinding");
				ControlDesigner.SetBinding("Rtf", value);
			}
		}
		[
		EditorAttribute(typeof(CustomDesignBindingEditor), typeof(System.Drawing.Design.UITypeEditor)),
		RefreshProperties(RefreshProperties.All)
		]
		public DesignBinding MailMergeBinding {
			get {
				return GetMailMergeBinding();
			}
			set {
				UAlgoHelper.SendSetPropertyFromSmartTagData(Component, "RtfBinding");
				SetMailMergeBinding(value, "Rtf");
			}
		}
		[EditorAttribute(typeof(CustomDesignBindingEditor), typeof(System.Drawing.Design.UITypeEditor)),
		RefreshProperties(RefreshProperties.All)]
		public DesignBinding MailMergeEditingBinding {
			get { return GetMailMergeEditingBinding(); }
			set {
				UAlgoHelper.SendSetPropertyFromSmartTagData(Component, "RtfBinding");
				SetMailMergeEditingBinding(value);
			}
		}
		[
		Editor(typeof(DevExpress.XtraReports.Design.Expressions.ExpressionValueEditor), typeof(UITypeEditor)),
		AdditionalEditor(typeof(DevExpress.XtraReports.Design.Expressions.PopupExpressionValueEditor)),
		TypeConverter(typeof(ExpressionPropertyTypeConverter))]
		public string RtfExpression {
			get {
				return GetExpression("Rtf");
			}
			set {
				SetExpression("Rtf", value);
			}
		}
		/// <summary>
		/// Property name the base class uses for its binding logic.
		/// </summary>
		protected override string BindingPropertyName {
			get { return "Rtf"; }
		}
		public XRRichTextBoxBaseDesignerActionList1(XRTextControlDesigner designer)
			: base(designer) {
		}
		/// <summary>
		/// The mode and field info come from the base class. The extender is cleared on every
		/// refresh so one from an earlier caret position cannot survive. MailMerge mode with null
		/// field info matches none of the later branches, so no binding item is added.
		/// </summary>
		protected override void FillActionItemCollection(DesignerActionItemCollection actionItems) {
			MailMergeFieldInfo fieldInfo;
			TextBindingMode mode = GetTextBindingMode(out fieldInfo);
			formatStringExtender = null;
			if(mode == TextBindingMode.MailMergeEditing) {
				actionItems.Add(CreatePropertyItem("MailMergeEditingBinding", ReportStringId.UD_ExprEditor_DataBinding));
				if(fieldInfo != null) {
					actionItems.Add(CreatePropertyItem("FormatString", ReportStringId.UD_SmartTag_FormatString));
					formatStringExtender = new MailMergeFormatStringExtender(fieldInfo);
				}
			} else if(mode == TextBindingMode.MailMerge && fieldInfo != null)
				actionItems.Add(CreatePropertyItem("MailMergeBinding", ReportStringId.UD_ExprEditor_DataBinding));
			else if(mode == TextBindingMode.DataBinding) {
				actionItems.Add(CreatePropertyItem("RtfBinding", ReportStringId.UD_SmartTag_RtfBinding));
			} else if(mode == TextBindingMode.ExpressionBinding) {
				actionItems.Add(CreatePropertyItem("RtfExpression", ReportStringId.UD_SmartTag_RtfExpression));
			}
		}
	}
	public class XRRichTextBoxBaseDesignerActionList2 : XRControlBaseDesignerActionList {
		[RefreshProperties(RefreshProperties.All)]
		public DesignBinding HtmlBinding {
			get {
				return ControlDesigner.GetDesignBinding("Html");
			}
			set {
				UAlgoHelper.SendSetPropertyFromSmartTagData(Component, "HtmlBinding");
				ControlDesigner.SetBinding("Html", value);
			}
		}
		[
		Editor(typeof(DevExpress.XtraReports.Design.Expressions.ExpressionValueEditor), typeof(UITypeEditor)),
		AdditionalEditor(typeof(DevExpress.XtraReports.Design.Expressions.PopupExpressionValueEditor)),
		TypeConverter(typeof(ExpressionPropertyTypeConverter))
		]
		public string HtmlExpression {
			get {
				return GetExpression("Html");
			}
			set {
				SetExpression("Html", value);
			}
		}
		public XRRichTextBoxBaseDesignerActionList2(XRControlDesigner designer)
			: base(designer) {
		}
		/// <summary>
		/// Only outside in-place editing. TryCreatePropertyItem gets the expression factory first
		/// and the binding factory second, and an item is added only when it returns true.
		/// </summary>
		protected override void FillActionItemCollection(DesignerActionItemCollection actionItems) {
			if(!IsInplaceEditingMode) {
				DesignerActionPropertyItem item;
				if(TryCreatePropertyItem(() => CreatePropertyItem("HtmlExpression", ReportStringId.UD_SmartTag_HtmlExpression),
					() => CreatePropertyItem("HtmlBinding", ReportStringId.UD_SmartTag_HtmlBinding), out item))
					actionItems.Add(item);
			}
		}
	}
}
