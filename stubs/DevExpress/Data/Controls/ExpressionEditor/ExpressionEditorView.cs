// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// What the expression editor dialog is reached through: its view, the helper that runs it, the entries
// its documentation lists (functions and other items) and the event of picking one.
using System;
using System.Windows.Forms;

namespace DevExpress.Data.Controls.ExpressionEditor
{
    /// <summary>The expression editor's window.</summary>
    public interface IExpressionEditorView
    {
        void Start();
    }

    public static class ExpressionEditorUIHelper
    {
        /// <summary>Shows the view with the expression; true (and the edited expression) when the user accepts it.</summary>
        public static bool RunExpressionEditor(ref string expression, IExpressionEditorView view, ExpressionEditorContext context)
        {
            var form = view as DevExpress.DataAccess.UI.ExpressionEditor.ExpressionEditorView;
            if (form == null) return false;
            form.Expression = expression;
            form.Context = context;
            form.Start();
            if (form.DialogResult != DialogResult.OK) return false;
            expression = form.Expression;
            return true;
        }
    }

    /// <summary>Gives the colours the editor draws expression parts with (the stand-in draws none).</summary>
    public interface IExpressionEditorColorProvider { }

    public class ExpressionEditorColorProvider : IExpressionEditorColorProvider { }

    /// <summary>An entry of the documentation list: its name, its category and its description.</summary>
    public class ItemInfoBase
    {
        public ItemInfoBase(string name, string category, string description)
        {
            Name = name;
            Category = category;
            Description = description;
        }
        public string Name { get; }
        public string Category { get; }
        public string Description { get; }
    }

    public class FunctionInfo : ItemInfoBase
    {
        public FunctionInfo(string name, string category, string description) : base(name, category, description) { }
    }

    /// <summary>The text to insert for an entry the user picked.</summary>
    public class IntelliElementSelectedEventArgs : EventArgs
    {
        public IntelliElementSelectedEventArgs(string text) { Text = text; }
        public string Text { get; }
    }
}
