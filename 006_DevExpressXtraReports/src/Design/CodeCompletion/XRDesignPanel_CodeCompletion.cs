/*
 * Drives code completion for a text editor through small interfaces for the editor, the popup
 * window and a completion source. Typing "." or pressing Ctrl+Space requests completions
 * asynchronously, using the whole text and the caret's line and column. If exactly one item
 * matches the identifier around the caret, it is inserted at once. Otherwise the popup opens,
 * follows later keystrokes, and is committed, navigated or closed by key handlers that share the
 * cached completion list and the request flag. A timer closes the popup when the editor moves or
 * resizes, and an editor base class forwards the editor interface to overridable members.
 */
namespace DevExpress.XtraReports.Design.CodeCompletion {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    /// <summary>
    /// Subscribes to the editor's key and hide events and the popup's double-click in its
    /// constructor, and reacts to them for the rest of its life.
    /// </summary>
    public class CodeCompletionController {
        /// <summary>
        /// Polls while the popup is open so it can be closed when the editor's screen bounds
        /// change.
        /// </summary>
        Timer timer;

        /// <summary>
        /// Runs the callback at once when a list is cached; otherwise it asks the provider and runs
        /// the callback from the provider's reply. Both key handlers clear the cache first, so each
        /// trigger makes a new request.
        /// </summary>
        private void EnsureCompletions(Action callback) {
            if (this.completions == null) {
                var cp = this.editor.GetCaretPoint();
                this.requestCompletions = true;
                completionProvider.GetCompletionsAsync(editor.GetWholeText(), cp.Line, cp.Column, items => {
                    // ClearCompletions resets this flag, so a reply that arrives after the popup
                    // was hidden, with no new request, is dropped.
                    if (this.requestCompletions) {
                        this.completions = items;
                        callback();
                        // The flag is reset after the first accepted reply, so later invocations
                        // of the same callback do nothing.
                        this.requestCompletions = false;
                    }
                });
            }
            else
                callback();
        }


        readonly ICodeCompletionEditor editor;
        readonly ICodeCompletionWindow codeCompletionWindow;
        readonly ICodeCompletionProvider completionProvider;
        readonly IServiceProvider servProvider;
        /// <summary>
        /// Null means nothing is cached; KeyUp re-selection only happens while a list is present.
        /// </summary>
        ICollection<Completion> completions;
        bool requestCompletions;
        public bool CaseSensitive { get; set; }

        Rectangle editorBounds = Rectangle.Empty;
        /// <summary>
        /// Tests one symbol for a word character; identifier scanning and commit-on-punctuation
        /// both use it.
        /// </summary>
        Regex w = new Regex(@"\w");

        public CodeCompletionController(
            ICodeCompletionEditor editor, ICodeCompletionWindow codeCompletionWindow,
            ICodeCompletionProvider completionProvider, IServiceProvider servProvider) {

            this.editor = editor;
            this.codeCompletionWindow = codeCompletionWindow;
            this.codeCompletionWindow.MouseDoubleClick += this.codeCompletionWindow_MouseDoubleClick;
            this.completionProvider = completionProvider;
            this.editor.KeyPress += editor_KeyPress;
            this.editor.KeyDown += editor_KeyDown;
            this.editor.KeyUp += editor_KeyUp;
            this.editor.HideAction += editor_HideAction;
            this.CaseSensitive = true;
            this.servProvider = servProvider;
            // The 100 ms interval sets how quickly a moved or resized editor closes the popup.
            this.timer = new Timer() { Interval = 100 };
            this.timer.Tick += new EventHandler(TimerTick);
        }

        #region CodeCompletionWindow
        void codeCompletionWindow_MouseDoubleClick(object sender, MouseEventArgs e) {
            this.ApplyCompletionWindow();
        }
        #endregion

        #region Editor
        void TimerTick(object sender, EventArgs e) {
            // The timer stops itself once the popup is gone, even if the popup was closed
            // somewhere other than HideCompletionWindow.
            if (!codeCompletionWindow.IsShowing) {
                this.timer.Stop();
                return;
            }

            // An empty ScreenBounds, the base editor's default, turns this check off.
            if (!editor.ScreenBounds.IsEmpty && this.editorBounds != editor.ScreenBounds)
                this.HideCompletionWindow();
        }

        void editor_KeyPress(object sender, KeyPressEventArgs e) {
            if (codeCompletionWindow.IsShowing) {
                // Any non-word character except backspace (code 8) commits the selected item. For
                // example, typing "(" with "Name" selected writes "Name(".
                if (!w.IsMatch(e.KeyChar.ToString()) && e.KeyChar != 8) {
                    int pos = editor.GetCaretPosition();
                    var placeholder = GetPlaceHolder(pos - 1);
                    // The placeholder is extended by one position so the typed character is also
                    // replaced, and the character is re-added after the chosen item.
                    placeholder = new PlaceHolder(placeholder.Text + e.KeyChar.ToString(), placeholder.Start, placeholder.End + 1, placeholder.Position);
                    editor.ReplaceText(placeholder, codeCompletionWindow.SelectedItem + e.KeyChar.ToString());
                    this.HideCompletionWindow();
                }
            }


            // This runs after a possible commit above, so "." first accepts the open selection and
            // then asks for members of the result.
            if (e.KeyChar.ToString() == ".") {
                this.ClearCompletions();
                this.EnsureCompletions(() => this.ApplyCompletions(this.completions));
            }
        }


        void editor_KeyDown(object sender, KeyEventArgs e) {
            // Suppressing the key press keeps the space from being inserted into the text.
            if (e.Control && e.KeyCode == Keys.Space) {
                this.ClearCompletions();
                this.EnsureCompletions(() => this.ApplyCompletions(this.completions));
                e.SuppressKeyPress = true;
                e.Handled = true;
                return;
            }

            if (!codeCompletionWindow.IsShowing) return;

            switch (e.KeyCode) {
                case Keys.Tab:
                case Keys.Space:
                case Keys.Return:
                    ApplyCompletionWindow();
                    // Space is not suppressed, so committing with Space leaves a space after the
                    // inserted item.
                    e.SuppressKeyPress = (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return);
                    e.Handled = true;
                    break;
                case Keys.Up:
                    codeCompletionWindow.MoveUp(false);
                    e.Handled = true;
                    break;
                case Keys.Down:
                    codeCompletionWindow.MoveDown(false);
                    e.Handled = true;
                    break;
                case Keys.PageUp:
                    codeCompletionWindow.MoveUp(true);
                    e.Handled = true;
                    break;
                case Keys.PageDown:
                    codeCompletionWindow.MoveDown(true);
                    e.Handled = true;
                    break;
                case Keys.Escape:
                    HideCompletionWindow();
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                    break;
                case Keys.Left:
                case Keys.Right:
                case Keys.Back:
                case Keys.Delete:
                    // Left, Backspace and Delete pass true and close the popup at the identifier's
                    // start; Right closes it at the identifier's end.
                    if (CursorOutOfRange(e.KeyCode != Keys.Right))
                        HideCompletionWindow();
                    break;
            }
        }

        void ApplyCompletionWindow() {
            PlaceHolder ph = GetPlaceHolder();
            editor.ReplaceText(ph, codeCompletionWindow.SelectedItem);
            HideCompletionWindow();
        }

        void editor_KeyUp(object sender, KeyEventArgs e) {
            if (!codeCompletionWindow.IsShowing) return;
            // Keys already handled in KeyDown are ignored. Any other key, such as a typed letter,
            // re-selects the first item that matches the prefix now before the caret.
            switch (e.KeyCode) {
                case Keys.Tab:
                case Keys.Return:
                case Keys.Space:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Escape:
                case Keys.Up:
                case Keys.Down:
                    return;
            }
            if (this.completions != null) {
                var placeholder = this.GetPlaceHolder();
                int selectedIndex = GetSelectedItemIndex(this.completions, GetPrefix(placeholder));
                if (selectedIndex >= 0)
                    codeCompletionWindow.SelectedIndex = selectedIndex;
            }
        }

        void editor_HideAction(object sender, EventArgs e) {
            HideCompletionWindow();
        }
        #endregion

        void HideCompletionWindow() {
            this.codeCompletionWindow.Hide();
            this.ClearCompletions();
            this.timer.Stop();
        }

        void ClearCompletions() {
            // Also cancels any pending request, because EnsureCompletions checks this flag before
            // accepting a reply.
            this.requestCompletions = false;
            this.completions = null;
        }
        /// <summary>
        /// Counts items that start with the placeholder text, ignoring case. With "Pa", the items
        /// "PageHeader" and "Parameters" both match and the popup opens. With "Par" only one
        /// matches, and it replaces the word directly. An empty placeholder matches every item.
        /// </summary>
        void ApplyCompletions(ICollection<Completion> items) {
            if (items == null || items.Count == 0)
                return;

            PlaceHolder placeholder = GetPlaceHolder();
            int equal = 0;
            string text = null;
            foreach (var item in items) {
                if (item.Text.StartsWith(placeholder.Text, StringComparison.OrdinalIgnoreCase)) {
                    ++equal;
                    text = item.Text;
                }
            }

            if (equal == 1) {
                editor.ReplaceText(placeholder, text);
            }
            else {
                int selectedIndex = GetSelectedItemIndex(items, GetPrefix(placeholder));
                ShowCompletionWindow(items, editor.GetCodeCompletionWindowPosition(), selectedIndex);
            }
        }

        void ShowCompletionWindow(ICollection<Completion> comletions, Point point, int selectedIndex) {
            // The popup is owned by the designer's dialog owner window when IUIService is
            // available; otherwise it gets a null owner.
            System.Windows.Forms.Design.IUIService uiService = (System.Windows.Forms.Design.IUIService)servProvider.GetService(typeof(System.Windows.Forms.Design.IUIService));
            var owner = uiService == null ? null : uiService.GetDialogOwnerWindow();
            codeCompletionWindow.Show(comletions, point, owner);
            if (selectedIndex >= 0)
                codeCompletionWindow.SelectedIndex = selectedIndex;
            // Saves the bounds that TimerTick compares against. Restarting the timer begins
            // polling for this popup.
            editorBounds = editor.ScreenBounds;
            timer.Stop();
            timer.Start();
        }

        /// <summary>
        /// Takes the placeholder text before Position, that is, the part typed before the caret.
        /// </summary>
        static string GetPrefix(PlaceHolder placeholder) {
            return placeholder.Text.Substring(0, placeholder.Position);
        }

        /// <summary>
        /// Tries an exact-case match first and falls back to ignoring case. When CaseSensitive is
        /// false, only the case-insensitive pass runs.
        /// </summary>
        int GetSelectedItemIndex(ICollection<Completion> items, string text) {
            int result = this.GetSelectedItemPosition(items, text, this.CaseSensitive);
            if (result < 0 && this.CaseSensitive)
                result = this.GetSelectedItemPosition(items, text, false);
            return result;
        }

        /// <summary>
        /// Returns the index, in enumeration order, of the first item that starts with text, or -1
        /// if none does.
        /// </summary>
        int GetSelectedItemPosition(ICollection<Completion> items, string text, bool caseSensitive) {
            int result = 0;
            foreach (var item in items)
                if (item.Text.StartsWith(text, caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase))
                    return result;
                else
                    result++;
            return -1;
        }

        bool CursorOutOfRange(bool moveLeft) {
            PlaceHolder placeholder = GetPlaceHolder();
            return (placeholder.Position == 0 && moveLeft) ||
                   (placeholder.Position == placeholder.Text.Length && !moveLeft);
        }

        PlaceHolder GetPlaceHolder() {
            int pos = editor.GetCaretPosition();

            return GetPlaceHolder(pos);
        }

        /// <summary>
        /// Scans left from the caret over word characters, then right to find the end. For
        /// "this.Rep|ort" the left scan passes p, e, R and stops at ".", and the right scan covers
        /// "ort", giving "Report" with the caret inside it.
        /// </summary>
        PlaceHolder GetPlaceHolder(int caretPosition) {
            int pos = caretPosition;
            int wstart = -1;
            string ch;
            int start = pos - 1;
            while (start >= 0) {
                ch = editor.GetSymbolAtPosition(start);
                if (!w.IsMatch(ch)) {
                    start++;
                    break;
                }
                else {
                    // Digits are included in the scan but never become the start, so in "12ab|"
                    // the placeholder begins at "a".
                    if (!Char.IsDigit(ch[0]))
                        wstart = start;
                }
                start--;
            }
            int mnemonicStart = wstart >= 0 ? wstart : pos;

            int wend = -1;
            int end = pos;
            // With no identifier character before the caret, the placeholder stays empty at the
            // caret unless a non-digit word character follows it.
            if (wstart < 0) {
                ch = editor.GetSymbolAtPosition(end);
                if (!w.IsMatch(ch) || Char.IsDigit(ch[0]))
                    wend = pos;
                else
                    end++;
            }
            wend = wend < 0 ? FindPlaceHolderEnd(end) : wend;
            return new PlaceHolder(editor.GetText(mnemonicStart, wend), mnemonicStart, wend, pos);
        }

        int FindPlaceHolderEnd(int searchFrom) {
            int atEnd = searchFrom;
            // The forward scan stops after 500 symbols, so very long words are cut off.
            while (atEnd < searchFrom + 500) {
                string ch = editor.GetSymbolAtPosition(atEnd);
                if (!w.IsMatch(ch))
                    break;
                atEnd++;
            }
            return atEnd;
        }
    }

    /// <summary>
    /// Implements the editor interface explicitly and forwards each member to a protected virtual
    /// one. Derived editors override these members and fire the private events through the Raise
    /// methods.
    /// </summary>
    public class CodeCompletionEditorBase : ICodeCompletionEditor {
        event KeyPressEventHandler KeyPress;
        event KeyEventHandler KeyDown;
        event KeyEventHandler KeyUp;
        event EventHandler HideAction;

        #region ICodeCompletionEditor Members

        event KeyPressEventHandler ICodeCompletionEditor.KeyPress {
            add { this.KeyPress += value; }
            remove { this.KeyPress -= value; }
        }

        /// <summary>
        /// Does nothing when no handler is attached, such as before a controller subscribes.
        /// </summary>
        protected void RaiseKeyPress(KeyPressEventArgs e) {
            if (this.KeyPress != null)
                this.KeyPress(this, e);
        }

        event KeyEventHandler ICodeCompletionEditor.KeyDown {
            add { this.KeyDown += value; }
            remove { this.KeyDown -= value; }
        }

        protected void RaiseKeyDown(KeyEventArgs e) {
            if (this.KeyDown != null)
                this.KeyDown(this, e);
        }

        event KeyEventHandler ICodeCompletionEditor.KeyUp {
            add { this.KeyUp += value; }
            remove { this.KeyUp -= value; }
        }

        protected void RaiseKeyUp(KeyEventArgs e) {
            if (this.KeyUp != null)
                this.KeyUp(this, e);
        }

        event EventHandler ICodeCompletionEditor.HideAction {
            add { this.HideAction += value; }
            remove { this.HideAction -= value; }
        }

        protected void RaiseHideAction(EventArgs e) {
            if (this.HideAction != null)
                this.HideAction(this, e);
        }

        Rectangle ICodeCompletionEditor.ScreenBounds {
            get { return this.ScreenBounds; }
        }

        /// <summary>
        /// Returning Empty by default turns off the controller's close-on-move check.
        /// </summary>
        protected virtual Rectangle ScreenBounds {
            get { return Rectangle.Empty; }
        }

        Point ICodeCompletionEditor.GetCodeCompletionWindowPosition() {
            return this.GetCodeCompletionWindowPosition();
        }

        /// <summary>
        /// This and the other text and caret members throw until overridden, so a derived editor
        /// must supply every member the controller calls.
        /// </summary>
        protected virtual Point GetCodeCompletionWindowPosition() {
            throw new NotImplementedException();
        }

        string ICodeCompletionEditor.GetSymbolAtPosition(int position) {
            return this.GetSymbolAtPosition(position);
        }

        protected virtual string GetSymbolAtPosition(int position) {
            throw new NotImplementedException();
        }

        string ICodeCompletionEditor.GetText(int start, int end) {
            return this.GetText(start, end);
        }

        protected virtual string GetText(int start, int end) {
            throw new NotImplementedException();
        }

        string ICodeCompletionEditor.GetWholeText() {
            return this.GetWholeText();
        }

        protected virtual string GetWholeText() {
            throw new NotImplementedException();
        }

        int ICodeCompletionEditor.GetCaretPosition() {
            return this.GetCaretPosition();
        }

        protected virtual int GetCaretPosition() {
            throw new NotImplementedException();
        }

        DocumentPosition ICodeCompletionEditor.GetCaretPoint() {
            return this.GetCaretPoint();
        }

        protected virtual DocumentPosition GetCaretPoint() {
            throw new NotImplementedException();
        }

        void ICodeCompletionEditor.ReplaceText(PlaceHolder placeHolder, string text) {
            this.ReplaceText(placeHolder, text);
        }

        protected virtual void ReplaceText(PlaceHolder placeHolder, string text) {
            throw new NotImplementedException();
        }
        #endregion

    }
}
