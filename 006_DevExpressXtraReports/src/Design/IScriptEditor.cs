/*
 * Editor contract for script text: it holds the text and a modified flag, counts lines, appends
 * text, highlights compiler errors and moves the caret.
 */
using System.CodeDom.Compiler;
using DevExpress.XtraReports.Native;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.Design {
	public interface IScriptEditor {
		string Text { get; set; }
		int LinesCount { get; }
		bool Modified { get; set; }
		void AppendText(string text);
		void HighlightErrors(CompilerErrorCollection errors);
		void SetCaretPosition(int line, int column);
	}
}
