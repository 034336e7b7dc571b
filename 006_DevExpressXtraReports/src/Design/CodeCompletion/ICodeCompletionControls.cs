/*
 * Contracts for code completion. The editor raises key and hide events and exposes its text, caret
 * and screen bounds. A provider computes completions for a text, line and column. The window shows
 * a collection of completions at a point, tracks the selected item and moves it by one item or a
 * page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design.CodeCompletion {
    public interface ICodeCompletionEditor {
        event KeyPressEventHandler KeyPress;
        event KeyEventHandler KeyDown;
        event KeyEventHandler KeyUp;
        event EventHandler HideAction;
        Point GetCodeCompletionWindowPosition();

        string GetSymbolAtPosition(int position);
        string GetText(int start, int end);
        string GetWholeText();
        int GetCaretPosition();
        DocumentPosition GetCaretPoint();
        Rectangle ScreenBounds { get; }
        void ReplaceText(PlaceHolder placeHolder, string text);
    }
    public interface ICodeCompletionProvider {
        /// <summary>
        /// Results come back through the callback rather than a return value, so they may not be
        /// ready when this method returns.
        /// </summary>
        void GetCompletionsAsync(string text, int line, int column, Action<ICollection<Completion>> callback);
    }

    public interface ICodeCompletionWindow {
        event MouseEventHandler MouseDoubleClick;

        bool IsShowing { get; }
        string SelectedItem { get; }
        int SelectedIndex { get; set; }
        void Show(ICollection<Completion> completions, Point point, IWin32Window owner);
        void Hide();
        void MoveUp(bool page);
        void MoveDown(bool page);
    }
}
