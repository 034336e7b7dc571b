// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The namespaces ReportExpressionEditorRunner imports through `extern alias DataAccess` and
// `extern alias DataAccessUI`; that file uses none of their types, so each holds only a marker.
namespace DevExpress.DataAccess
{
    /// <summary>Names the assembly the DataAccess and DataAccessUI aliases stand for.</summary>
    public static class DataAccessAssembly
    {
        public const string Name = "DevExpress.DataAccess";
    }
}

namespace DevExpress.DataAccess.UI.ExpressionEditor
{
    static class NamespaceMarker { }
}

namespace DevExpress.DataAccess.UI.Native.ExpressionEditor
{
    static class NamespaceMarker { }
}
