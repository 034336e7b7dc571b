/*
 * Extends the expression editor with the report's parameter collection and with commands that show
 * or hide a parameters editor.
 */
using System.Windows.Forms;
using DevExpress.Data.ExpressionEditor;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.Design {
	public interface IExpressionEditorWithParameters : IExpressionEditor {
		ParameterCollection Parameters { get; }
		void ShowParametersEditor();
		void HideParametersEditor();
	}
}
