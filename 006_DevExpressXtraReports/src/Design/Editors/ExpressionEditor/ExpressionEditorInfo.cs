/*
 * Immutable pair of expression text and caret position; the chained this() call is required before
 * setting auto-properties in a struct.
 */
namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor {
	public struct ExpressionEditorInfo {
		public string Text { get; private set; }
		public int CaretPosition { get; private set; }
		public ExpressionEditorInfo(string text, int caretPosition)
			: this() {
			Text = text;
			CaretPosition = caretPosition;
		}
	}
}
