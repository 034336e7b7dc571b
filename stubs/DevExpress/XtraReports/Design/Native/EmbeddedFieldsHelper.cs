// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System.Text.RegularExpressions;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Native
{
    /// <summary>Field names written into a label's text in square brackets ("[Nombre]").</summary>
    public static class EmbeddedFieldsHelper
    {
        private static readonly Regex FieldName = new Regex(@"\[[^\[\]]+\]");
        public static bool HasEmbeddedFieldNames(XRLabel label) => label != null && FieldName.IsMatch(label.Text ?? string.Empty);
    }
}
