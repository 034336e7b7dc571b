/*
 * Connects the completion logic to a rich text editor and draws the popup list.
 * CodeCompletionRichEditor forwards the editor's key, mouse and focus events to the base class and
 * answers its questions about text, caret and screen position. CodeCompletionWindow is a top-level
 * form that binds a list of Completion items to CodeCompletionListBoxControl, sizes itself to that
 * list and forwards paging and double-click. PlaceHolder, DocumentPosition and Completion are
 * small value holders passed between these pieces.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.Design.CodeCompletion;
using DevExpress.XtraReports.Native.CodeCompletion;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraReports.Design.CodeCompletion {
	public class CodeCompletionRichEditor : CodeCompletionEditorBase {
		private RichEditControl editor;
		private KeyPressEventArgs keyPressEventArgs;
		public CodeCompletionRichEditor(RichEditControl richEditControl) {
			this.editor = richEditControl;
			richEditControl.KeyDown += richEditControl_KeyDown;
			richEditControl.KeyUp += richEditControl_KeyUp;
			richEditControl.LostFocus += richEditControl_LostFocus;
			richEditControl.MouseDown += richEditControl_MouseDown;
			richEditControl.KeyPress += richEditControl_KeyPress;
		}
		void richEditControl_MouseDown(object sender, MouseEventArgs e) {
			RaiseHideAction(e);
		}
		/// <summary>
		/// The key press is reported only after the document has been re-laid out, so the base
		/// class sees text that already contains the typed character. Unsubscribing first keeps a
		/// single pending handler however many keys arrive, and only the latest args are kept.
		/// </summary>
		void richEditControl_KeyPress(object sender, KeyPressEventArgs e) {
			editor.DocumentLayout.DocumentFormatted -= DocumentLayout_DocumentFormatted;
			editor.DocumentLayout.DocumentFormatted += DocumentLayout_DocumentFormatted;
			keyPressEventArgs = e;
		}
		void DocumentLayout_DocumentFormatted(object sender, EventArgs e) {
			editor.DocumentLayout.DocumentFormatted -= DocumentLayout_DocumentFormatted;
			// Posted to the UI message queue so it runs after the layout pass has finished.
			editor.BeginInvoke(new Action(() => {
				RaiseKeyPress(keyPressEventArgs);
			}));
		}
		void richEditControl_KeyDown(object sender, KeyEventArgs e) {
			RaiseKeyDown(e);
		}
		void richEditControl_KeyUp(object sender, KeyEventArgs e) {
			RaiseKeyUp(e);
		}
		void richEditControl_LostFocus(object sender, EventArgs e) {
			RaiseHideAction(e);
		}
		protected void ParentLocationChanged(object sender, EventArgs e) {
			RaiseHideAction(e);
		}
		DevExpress.XtraRichEdit.API.Native.DocumentPosition Max(DevExpress.XtraRichEdit.API.Native.DocumentPosition a, DevExpress.XtraRichEdit.API.Native.DocumentPosition b) {
			return a > b ? a : b;
		}
		protected override Rectangle ScreenBounds {
			get {
				return !editor.IsDisposed ? editor.RectangleToScreen(editor.ClientRectangle) : Rectangle.Empty;
			}
		}
		/// <summary>
		/// Collapses the selection to its later end as a side effect, then places the popup just
		/// under the caret's bottom-left corner in screen coordinates.
		/// </summary>
		protected override Point GetCodeCompletionWindowPosition() {
			DevExpress.XtraRichEdit.API.Native.DocumentPosition start = editor.Document.Selection.Start;
			DevExpress.XtraRichEdit.API.Native.DocumentPosition end = editor.Document.Selection.End;
			DevExpress.XtraRichEdit.API.Native.DocumentPosition max = Max(start, end);
			editor.Document.Selection = editor.Document.CreateRange(max, 0);
			Rectangle bounds = editor.ActiveView.GetCursorBounds();
			return editor.PointToScreen(new Point(bounds.Left, bounds.Bottom));
		}
		protected override void ReplaceText(PlaceHolder placeHolder, string text) {
			// Replaces Start..End (end exclusive); the caret is moved to the range end before the
			// text is swapped.
			DocumentRange range = editor.Document.CreateRange(placeHolder.Start, placeHolder.End - placeHolder.Start);
			editor.Document.CaretPosition = range.End;
			editor.Document.Replace(range, text);
		}
		protected override string GetSymbolAtPosition(int position) {
			DocumentRange range = editor.Document.CreateRange(position, 1);
			return editor.Document.GetText(range);
		}
		/// <summary>
		/// End is exclusive: start 5, end 9 reads four characters.
		/// </summary>
		protected override string GetText(int start, int end) {
			return editor.Document.GetText(editor.Document.CreateRange(start, end - start));
		}
		protected override string GetWholeText() {
			return editor.Text;
		}
		protected override int GetCaretPosition() {
			return editor.Document.CaretPosition.ToInt();
		}
		/// <summary>
		/// Line is the paragraph index and Column the offset within that paragraph: a paragraph
		/// starting at 40 with the caret at 47 gives column 7.
		/// </summary>
		protected override DocumentPosition GetCaretPoint() {
			DevExpress.XtraRichEdit.API.Native.DocumentPosition position = editor.Document.CaretPosition;
			Paragraph paragraph = editor.Document.Paragraphs.Get(editor.Document.CaretPosition);
			int paragraphPosition = position.ToInt() - paragraph.Range.Start.ToInt();
			return new DocumentPosition { Line = paragraph.Index, Column = paragraphPosition };
		}
	}
	[System.ComponentModel.ToolboxItem(false)]
	public class CodeCompletionWindow : DevExpress.Utils.Win.CustomTopForm, ICodeCompletionWindow {
		CodeCompletionListBoxControl listBox;
		public CodeCompletionWindow()
			: base() {
			this.listBox = new CodeCompletionListBoxControl() { DisplayMember = "Text", ValueMember = "Text" };
			this.listBox.MouseDoubleClick += listBox_MouseDoubleClick;
			this.Controls.Add(listBox);
		}
		private void listBox_MouseDoubleClick(object sender, MouseEventArgs e) {
			this.OnMouseDoubleClick(e);
		}
		/// <summary>
		/// Without images the list shows text only; with them each row's icon index comes from
		/// Completion.ImageId.
		/// </summary>
		public CodeCompletionWindow(DevExpress.Utils.ImageCollection images)
			: this() {
			if (images != null) {
				this.listBox.ImageList = images;
				this.listBox.ImageIndexMember = "ImageId";
			}
		}
		protected override void OnLoad(EventArgs e) {
			UpdateSize();
		}
		void UpdateSize() {
			listBox.ClientSize = new Size(listBox.GetBestWidth(), listBox.GetBestHeight());
			Size = listBox.Size;
		}
		#region ICodeCompletionWindow
		bool ICodeCompletionWindow.IsShowing {
			get { return Visible; }
		}
		string ICodeCompletionWindow.SelectedItem {
			get { return ((Completion)listBox.SelectedItem).Text; }
		}
		int ICodeCompletionWindow.SelectedIndex {
			get { return listBox.SelectedIndex; }
			set {
				listBox.SelectedIndex = value;
				listBox.UpdateTopIndex();
			}
		}
		/// <summary>
		/// The data source is cleared before being reassigned so the list rebinds even when it gets
		/// the same collection again. The first item is then selected and the window is resized
		/// before it is shown.
		/// </summary>
		void ICodeCompletionWindow.Show(System.Collections.Generic.ICollection<Completion> completions, Point point, IWin32Window owner) {
			Location = point;
			listBox.BeginUpdate();
			try {
				listBox.DataSource = null;
				listBox.DataSource = completions;
			} finally {
				listBox.EndUpdate();
			}
			listBox.SelectedIndex = 0;
			UpdateSize();
			Show();
		}
		void ICodeCompletionWindow.Hide() {
			Hide();
		}
		/// <summary>
		/// Moves by simulating Up or PageUp keys on the list, so it follows the list box's own
		/// navigation.
		/// </summary>
		void ICodeCompletionWindow.MoveUp(bool page) {
			listBox.HandleKey(page ? Keys.Prior : Keys.Up);
		}
		void ICodeCompletionWindow.MoveDown(bool page) {
			listBox.HandleKey(page ? Keys.Next : Keys.Down);
		}
		event MouseEventHandler ICodeCompletionWindow.MouseDoubleClick {
			add { MouseDoubleClick += value; }
			remove { MouseDoubleClick -= value; }
		}
		#endregion
	}
	[System.ComponentModel.DXToolboxItem(false)]
	public class CodeCompletionListBoxControl : DevExpress.XtraEditors.ImageListBoxControl	{
		const int maxVisibleItemCount = 9, minWidth = 170;
		public CodeCompletionListBoxControl()
			: base() {
			SetStyle(ControlStyles.Selectable, false);
		}
		public void HandleKey(Keys key) {
			OnKeyDown(new KeyEventArgs(key));
		}
		/// <summary>
		/// At least 170 pixels wide, plus the scroll bar width when the scroll bar is visible.
		/// </summary>
		public int GetBestWidth() {
			int width = Math.Max(ViewInfo.CalcBestColumnWidth(), minWidth);
			return ScrollInfo.VScrollVisible ? width + ScrollInfo.VScrollWidth : width;
		}
		/// <summary>
		/// Height of up to nine item rows, grown by the border: five items show five rows and
		/// twenty items show nine.
		/// </summary>
		public int GetBestHeight() {
			int itemHeight = ViewInfo.ItemHeight * GetVisibleItemCount();
			return ViewInfo.BorderPainter.CalcBoundsByClientRectangle(new DevExpress.Utils.Drawing.BorderObjectInfoArgs(null, new Rectangle(0, 0, Width, itemHeight), null)).Size.Height;
		}
		int GetVisibleItemCount() {
			return Math.Min(ItemCount, maxVisibleItemCount);
		}
		/// <summary>
		/// Tries to keep the selection in the middle of the visible rows. With 20 items (9 visible,
		/// half 4): selection 10 gives top index 6, while selection 2 (top -2) or selection 18 (top
		/// 14 &gt; 11) leaves the top index unchanged.
		/// </summary>
		public void UpdateTopIndex() {
			int visibleItemCount = GetVisibleItemCount();
			int halfVisibleItemCount = visibleItemCount / 2;
			int topIndex = SelectedIndex - halfVisibleItemCount;
			if (topIndex >= 0 && topIndex <= ItemCount - visibleItemCount)
				TopIndex = topIndex;
		}
	}
	public class DocumentPosition {
		public int Line { get; set; }
		public int Column { get; set; }
	}
	/// <summary>
	/// A span of editor text [start, end) plus the caret offset recorded when it was created.
	/// </summary>
	public class PlaceHolder {
		string text;
		int start;
		int end;
		int cursor;
		public PlaceHolder(string text, int start, int end, int cursor) {
			this.text = text;
			this.start = start;
			this.end = end;
			this.cursor = cursor;
		}
		public string Text {
			get { return text; }
		}
		public int Start {
			get { return start; }
		}
		public int End {
			get { return end; }
		}
		/// <summary>
		/// Caret offset relative to the span start: start 10 and cursor 13 give 3.
		/// </summary>
		public int Position {
			get { return cursor - start; }
		}
	}
	public class Completion {
		public Completion() {
			// -1 means no icon, the same value GetImageId returns for an unknown kind.
			ImageId = -1;
		}
		public string Text { get; set; }
		public int ImageId { get; set; }
	}
}
