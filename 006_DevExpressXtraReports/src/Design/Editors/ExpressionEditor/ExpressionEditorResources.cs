/*
 * Supplies localized captions for the expression editor. Each string is fetched on first access
 * and then cached in a static field. A lookup creates a temporary expression editor form, asks it
 * for the resource string by id, and disposes it.
 */
namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor {
	using System;
	using System.ComponentModel.Design;
	using DevExpress.Data.ExpressionEditor;
	using DevExpress.XtraEditors.Design;

	static class ExpressionEditorResources {
		static string fieldName;
		public static string FieldsName {
			get {
				// Caching depends on the fetched value being non-null; a null result would trigger
				// a new form creation on every access.
				if(fieldName == null)
					fieldName = GetResourceString("Fields.Text");
				return fieldName;
			}
		}
		static string variablesName;
		public static string VariablesName {
			get {
				if(variablesName == null)
					variablesName = GetResourceString("Variables.Text");
				return variablesName;
			}
		}
		static string fieldsDescriptionPrefix;
		public static string FieldsDescriptionPrefix {
			get {
				if(fieldsDescriptionPrefix == null)
					fieldsDescriptionPrefix = GetResourceString("Fields Description Prefix");
				return fieldsDescriptionPrefix;
			}
		}
		static string expressionEditorCaption;
		public static string ExpressionEditorCaption {
			get {
				if(expressionEditorCaption == null)
					expressionEditorCaption = GetResourceString("Expression.Text");
				return expressionEditorCaption;
			}
		}
		static string conditionEditorCaption;
		public static string ConditionEditorCaption {
			get {
				if(conditionEditorCaption == null)
					conditionEditorCaption = GetResourceString("Condition.Text");
				return conditionEditorCaption;
			}
		}
		static string GetResourceString(string stringId) {
			return DoWithExpressionEditor(x => x.GetResourceString(stringId));
		}
		public static T DoWithExpressionEditor<T>(Func<IExpressionEditor, T> action) {
			// The form is built with no owner and no designer host and is disposed as soon as the
			// action returns. The action must therefore not keep a reference to the editor.
			using(var expressionEditor = new ExpressionEditorFormEx(null, (IDesignerHost)null)) {
				return action(expressionEditor);
			}
		}
	}
}
