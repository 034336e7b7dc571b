// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Joining data member paths, and the column and parameter names an expression refers to.
using System.Linq;
using System.Text.RegularExpressions;

namespace DevExpress.Data.Native
{
    public static class BindingHelper
    {
        /// <summary>The non-empty parts joined with the separator.</summary>
        public static string JoinStrings(string separator, params string[] parts) =>
            string.Join(separator, parts.Where(p => !string.IsNullOrEmpty(p)));
    }

    /// <summary>The names in an expression: columns in brackets ("[Orders.Total]"), parameters as "?name" or "[Parameters.name]".</summary>
    public class CriteriaNameExtractor
    {
        const string ParametersPrefix = "Parameters.";
        readonly string[] bracketed;
        readonly string[] questioned;

        public CriteriaNameExtractor(string expression)
        {
            string text = Regex.Replace(expression ?? string.Empty, "'(?:[^']|'')*'", string.Empty);
            bracketed = Regex.Matches(text, @"\[((?:[^\]\\]|\\.)+)\]").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            questioned = Regex.Matches(text, @"\?(\w+)").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        public string[] GetColumnNames() => bracketed.Where(n => !n.StartsWith(ParametersPrefix)).Distinct().ToArray();

        public string[] GetParameterNames() =>
            bracketed.Where(n => n.StartsWith(ParametersPrefix)).Select(n => n.Substring(ParametersPrefix.Length)).Concat(questioned).Distinct().ToArray();
    }
}
