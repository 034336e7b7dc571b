/*
 * Decides which kind of text binding a text element's quick-action panel offers, and reads and
 * writes that binding. BeforeFillActionItemCollection clears a cached mode, and GetTextBindingMode
 * works it out once per fill, storing the mode and the single embedded field it applies to. The
 * embedded-field getters and setters use that stored field. FormatStringExtender and
 * FormatStringSetterBase read and write the display format, and each change runs as one undoable
 * designer transaction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

using DevExpress.Data;
using DevExpress.Data.Browsing;
using DevExpress.Data.Browsing.Design;
using DevExpress.Utils;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Native.Parameters;
using DevExpress.XtraReports.Native.Data;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public abstract class XRControlTextDesignerActionListBase : XRControlBaseDesignerActionList {
		protected XRTextControlDesigner TextControlDesigner { get { return (XRTextControlDesigner)designer; } }
		protected XRFieldEmbeddableControl TextControl { get { return Component as XRFieldEmbeddableControl; } }
		/// <summary>
		/// True only when a non-empty expression is stored for the property that derived classes
		/// name in BindingPropertyName.
		/// </summary>
		private bool HasExpressionBinding {
			get { return !string.IsNullOrEmpty(GetExpression(BindingPropertyName)); }
		}
		/// <summary>
		/// Null-safe: yields the helper's answer for a null control when the designer is not a base
		/// text designer or no in-place editor is open.
		/// </summary>
		private bool IsInplaceEditorWithExpressionBinding {
			get {
				XRTextControlBaseDesigner textControlDesigner = designer as XRTextControlBaseDesigner;
				var control = textControlDesigner?.Editor?.Control;
				return EditableFieldTextBox.ControlHasExpressionBinding(control);
			}
		}
		private bool HasDataBinding {
			get { return TextControl.DataBindings[BindingPropertyName] != null; }
		}
		protected abstract string BindingPropertyName { get; }
		protected XRControlTextDesignerActionListBase(XRTextControlDesigner designer) : base(designer) {
		}
		/// <summary>
		/// Clears the cache so the next fill works out the mode again from the control's current
		/// state.
		/// </summary>
		protected override void BeforeFillActionItemCollection() {
			textBindingMode = null;
			currentMailMergeInfo = null;
		}
		
		/// <summary>
		/// A null mode means the mode has not been computed since the last reset; the field info is
		/// only meaningful alongside a non-null mode.
		/// </summary>
		TextBindingMode? textBindingMode;
		MailMergeFieldInfo currentMailMergeInfo;
		/// <summary>
		/// Returns the cached result when present. Otherwise, outside in-place editing, the order
		/// of precedence is expression, then data binding, then embedded fields. For example, a
		/// control with two embedded fields and no expression or data binding gets MailMerge with a
		/// null field info, because only a single embedded field yields a current field.
		/// </summary>
		protected TextBindingMode GetTextBindingMode(out MailMergeFieldInfo currentMailMergeInfo) {
			if(textBindingMode != null) {
				currentMailMergeInfo = this.currentMailMergeInfo;
				return (TextBindingMode)textBindingMode;
			}
			this.currentMailMergeInfo = null;
			textBindingMode = TextBindingMode.None;
			if(IsInplaceEditingMode) {
				if(IsInplaceEditorWithExpressionBinding) {
					textBindingMode = TextBindingMode.ExpressionBindingEditing;
				} else {
					// Selecting the field under the caret lets SetMailMergeEditingBinding later
					// replace exactly that field; the mode stays MailMergeEditing even when the
					// caret is on no field.
					this.currentMailMergeInfo = new InplaceEditorHelper(TextControl).GetCurrentFieldInfo(TextControlDesigner.Editor);
					if (this.currentMailMergeInfo != null)
						TextControlDesigner.SetSelection(this.currentMailMergeInfo);
					textBindingMode = TextBindingMode.MailMergeEditing;
				}
			} else {
				MailMergeFieldInfoCollection derivedFieldInfos = EmbeddedFieldsHelper.GetEmbeddedFieldInfos(TextControlDesigner.XRControl);
				// With no embedded fields, an element that can have expressions always gets
				// ExpressionBinding, even without an expression yet.
				if(CanHaveExpressions && (HasExpressionBinding || derivedFieldInfos.Count == 0)) {
					textBindingMode = TextBindingMode.ExpressionBinding;
				} else if(CanHaveDataBindings && DataBindingsExist && (HasDataBinding || derivedFieldInfos.Count == 0)) {
					textBindingMode = TextBindingMode.DataBinding;
				} else if(derivedFieldInfos.Count > 0) {
					textBindingMode = TextBindingMode.MailMerge;
					if(derivedFieldInfos.Count == 1)
						this.currentMailMergeInfo = derivedFieldInfos[0];
				}
			}				
			// Hands the cached field info to the caller through the out parameter.
			currentMailMergeInfo = this.currentMailMergeInfo;
			return (TextBindingMode)textBindingMode;
		}
		/// <summary>
		/// Builds the bracketed field text from the display name and the format string after
		/// GetClearFormatString has processed it.
		/// </summary>
		protected string GetEditorFormatString(MailMergeFieldInfo mailMergeFieldInfo, string formatString) {
			return MailMergeFieldInfo.WrapColumnInfoInBrackets(mailMergeFieldInfo.DisplayName, EmbeddedFieldsHelper.GetClearFormatString(formatString));
		}
		/// <summary>
		/// Depends on currentMailMergeInfo having been set by GetTextBindingMode. It returns an
		/// empty binding when there is no current field or the helper cannot resolve it to a data
		/// pair.
		/// </summary>
		protected DesignBinding GetMailMergeEditingBinding() {
			if (currentMailMergeInfo != null) {
				InplaceEditorHelper helper = new InplaceEditorHelper(TextControl);
				DataPair  dataPair = helper.GetDataPair(currentMailMergeInfo);
				if (dataPair != null)
					return new DesignBinding(dataPair.Source, dataPair.Member);
				
			}
			return new DesignBinding();
		}
		/// <summary>
		/// Replaces the editor selection with the new bracketed field name, then reads the field
		/// under the caret again. The smart tag form is refreshed only when that field changed, so
		/// the panel follows the new field.
		/// </summary>
		protected void SetMailMergeEditingBinding(DesignBinding value) {
			MailMergeFieldInfo oldInfo = currentMailMergeInfo;
			var text = WrapWithBrackets(GetDisplayName(value));
			TextControlDesigner.ReplaceSelection(text);
			currentMailMergeInfo = new InplaceEditorHelper(TextControl).GetCurrentFieldInfo(TextControlDesigner.Editor);
			if(!object.Equals(oldInfo, currentMailMergeInfo)) {
				XRSmartTagService smartTagService = GetService<XRSmartTagService>();
				smartTagService.UpdateForm(TextControlDesigner, false);
			}
		}
		/// <summary>
		/// An empty name gives an empty string rather than an empty pair of brackets.
		/// </summary>
		string WrapWithBrackets(string text) {
			if (string.IsNullOrEmpty(text))
				return string.Empty;
			return MailMergeFieldInfo.WrapColumnInfoInBrackets(text, string.Empty);
		}
		/// <summary>
		/// A parameter uses its full parameter name. Any other member is named relative to the
		/// report's data source and member, with calculated fields taken into account. The context
		/// is disposed after use.
		/// </summary>
		string GetDisplayName(DesignBinding value) {
			if (value.DataSource is ParametersDataSource)
				return ParametersReplacer.GetParameterFullName(value.DataMember);
			using (var context = new XRDataContextBase(TextControl.ReportCalculatedFields, true)) {
				return context.GetDataMemberDisplayName(TextControl.Report.DataSource, TextControl.Report.DataMember, value.DataMember);
			}
		}
		/// <summary>
		/// Unlike the editing variant, this ignores the cache and recounts the embedded fields; it
		/// resolves a binding only when there is exactly one.
		/// </summary>
		protected DesignBinding GetMailMergeBinding() {
			MailMergeFieldInfoCollection derivedFieldInfos = EmbeddedFieldsHelper.GetEmbeddedFieldInfos(TextControl);
			if(derivedFieldInfos.Count == 1) {
				InplaceEditorHelper helper = new InplaceEditorHelper(TextControl);
				DataPair dataPair = helper.GetDataPair(derivedFieldInfos[0]);
				if(dataPair != null)
					return new DesignBinding(dataPair.Source, dataPair.Member);
			}
			return new DesignBinding();
		}
		/// <summary>
		/// Runs as one transaction named "Text". Changing is raised before the binding text is
		/// rewritten and changed after, so the change can be undone, and then the smart tag form is
		/// refreshed.
		/// </summary>
		protected void SetMailMergeBinding(DesignBinding value, string propName) {
			XRSmartTagService smartTagService = GetService<XRSmartTagService>();
			new XRComponentDesignerActionList.TransactionHelper(ServiceProvider).PerformInTransaction(delegate(IComponentChangeService changeServ) {
				XRControlDesignerBase.RaiseComponentChanging(changeServ, TextControl, propName);
				string newValue = WrapWithBrackets(GetDisplayName(value));
				EmbeddedBindingHelper.CreateInstance(TextControl).ChangeBinding(newValue); 
				changeServ.OnComponentChanged(TextControl, null, null, null);
				smartTagService.UpdateForm(TextControlDesigner, false);
			}, "Text");
		}
		protected interface IFormatStringExtender {
			MailMergeFieldInfo MailMergeInfo { get; }
			string GetFormatString();
		}
		/// <summary>
		/// Reads the effective format with this precedence: the control's TextFormatString, then
		/// the summary's, then the format of the "Text" data binding, else empty.
		/// </summary>
		protected class FormatStringExtender : IFormatStringExtender {
			XRControl control;
			XRSummary summary;
			string SummaryFormatString { get { return summary == null ? string.Empty : summary.FormatString; } }
			public FormatStringExtender(XRControl control, XRSummary summary) {
				this.control = control;
				this.summary = summary;
			}
			/// <summary>
			/// Always null, so format edits made through this extender take the control-level path
			/// in FormatStringSetterBase.
			/// </summary>
			MailMergeFieldInfo IFormatStringExtender.MailMergeInfo { get { return null;  } }
			string IFormatStringExtender.GetFormatString() {
				return string.IsNullOrEmpty(control.TextFormatString) ? (string.IsNullOrEmpty(SummaryFormatString) ? GetBindingFormatString() : SummaryFormatString) : control.TextFormatString;
			}
			string GetBindingFormatString() {
				XRBinding binding = control.DataBindings["Text"];
				return binding == null ? string.Empty : binding.FormatString;
			}
		}
		/// <summary>
		/// Writes a format string either to the control as a whole or into a single embedded field.
		/// </summary>
		protected class FormatStringSetterBase {
			readonly XRFieldEmbeddableControl textControl;
			readonly IServiceProvider servProvider;
			public FormatStringSetterBase(XRFieldEmbeddableControl textControl, IServiceProvider servProvider) {
				Guard.ArgumentNotNull(textControl, "textControl");
				this.textControl = textControl;
				this.servProvider = servProvider;
			}
			public void SetFormatString(MailMergeFieldInfo mailMergeInfo, string value) {
				// With no field info, the format goes to the control. Otherwise only the given
				// embedded field's format changes, with null treated as empty.
				if(mailMergeInfo == null) {
					SetFormatString(value);
				} else {
					if(value == null)
						value = string.Empty;
					new XRComponentDesignerActionList.TransactionHelper(servProvider).
						PerformInTransaction(delegate(IComponentChangeService changeServ) {
							XRControlDesignerBase.RaiseComponentChanging(changeServ, textControl, "Text");
							EmbeddedFieldsHelper.ChangeFormatString(textControl, mailMergeInfo, value);
							changeServ.OnComponentChanged(textControl, null, null, null);
						}, "Text");
				}
			}
			/// <summary>
			/// Does nothing when the value already matches. It clears the summary and binding
			/// formats so that FormatStringExtender reads back exactly the new value. For example,
			/// setting an empty format while the binding holds "{0:c}" would otherwise still read
			/// as "{0:c}".
			/// </summary>
			void SetFormatString(string value) {
				if(value == null)
					value = string.Empty;
				if(textControl != null && textControl.TextFormatString != value) {
					new XRComponentDesignerActionList.TransactionHelper(servProvider).
						PerformInTransaction(delegate(IComponentChangeService changeServ) {
							SetSummaryFormatString(string.Empty);
							SetBindingFormatString(string.Empty);
							SetTextFormatString(changeServ, value);
							changeServ.OnComponentChanged(textControl, null, null, null);
						}, "TextFormatString");
				}
			}
			void SetTextFormatString(IComponentChangeService changeServ, string value) {
				XRControlDesignerBase.RaiseComponentChanging(changeServ, textControl, "TextFormatString");
				textControl.TextFormatString = value;
			}
			/// <summary>
			/// Does nothing here; derived setters override it to clear a summary's format.
			/// </summary>
			protected virtual void SetSummaryFormatString(string value) {
			}
			/// <summary>
			/// Writes only when a "Text" binding exists and its format differs.
			/// </summary>
			void SetBindingFormatString(string value) {
				XRBinding binding = textControl.DataBindings["Text"];
				if(binding != null && binding.FormatString != value)
					binding.FormatString = value;
			}
		}
		/// <summary>
		/// Reads the format straight from one embedded field; a null field throws at construction.
		/// </summary>
		protected class MailMergeFormatStringExtender : IFormatStringExtender {
			public MailMergeFieldInfo MailMergeInfo { get; private set; }
			public MailMergeFormatStringExtender(MailMergeFieldInfo mailMergeInfo) {
				if(mailMergeInfo == null)
					throw new ArgumentNullException();
				MailMergeInfo = mailMergeInfo;
			}
			public string GetFormatString() {
				return MailMergeInfo.FormatString;
			}
		}
		/// <summary>
		/// The Editing variants apply only during in-place editing; None means no binding items are
		/// offered.
		/// </summary>
		protected enum TextBindingMode { None, MailMerge, MailMergeEditing, DataBinding, ExpressionBinding, ExpressionBindingEditing };
		/// <summary>
		/// Limits the data picker to the report's effective data source.
		/// </summary>
		protected class CustomDesignBindingEditor : DesignBindingEditor {
			class CustomDataSourceCollector : DataSourceCollector {
				private object dataSource;
				public CustomDataSourceCollector(XtraReport report, object dataSource) : base(report) {
					this.dataSource = dataSource;
				}
				/// <summary>
				/// Left empty so schema data sources are not collected.
				/// </summary>
				protected override void AddSchemaDataSource(ArrayList dataSources) {
				}
				protected override void CollectCore(ArrayList dataSources) {
					AddDataSource(dataSources, ValidateDataSource(dataSource));
				}
			}
			/// <summary>
			/// For a report control, the list is collected against the root report with the
			/// control's report's effective data source; other instances use the base list.
			/// </summary>
			protected override IList GetDataSources(ITypeDescriptorContext context, IServiceProvider provider) {
				if(context.Instance is XRControl) {
					XRControl control = (XRControl)context.Instance;
					object dataSource = control.Report.GetEffectiveDataSource();
					return (object[])(new CustomDataSourceCollector(control.RootReport, dataSource).Collect());
				}
				return base.GetDataSources(context, provider);
			}
		}
	}
}
