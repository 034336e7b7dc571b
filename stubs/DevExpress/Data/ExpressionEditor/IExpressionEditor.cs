// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
namespace DevExpress.Data.ExpressionEditor
{
    /// <summary>An editor of a criteria expression.</summary>
    public interface IExpressionEditor
    {
        /// <summary>The editor's text for a resource id (e.g. "Fields.Text").</summary>
        string GetResourceString(string stringId);
    }
}
