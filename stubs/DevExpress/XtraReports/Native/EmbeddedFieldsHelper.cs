// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Field names written into a label's text in square brackets, and data member paths.
using System.Text.RegularExpressions;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native
{
    /// <summary>Field names written into a label's text in square brackets ("[Nombre]").</summary>
    public static partial class EmbeddedFieldsHelper
    {
        private static readonly Regex FieldName = new Regex(@"\[[^\[\]]+\]");
        public static bool HasEmbeddedFieldNames(XRLabel label) => label != null && FieldName.IsMatch(label.Text ?? string.Empty);

        /// <summary>The path of a member below a data member ("ReportItems.label1").</summary>
        public static string GetDataMember(string dataMember, string member) =>
            string.IsNullOrEmpty(dataMember) ? member : string.IsNullOrEmpty(member) ? dataMember : dataMember + "." + member;
    }
}
