// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Criteria read from expression text: field references ("[Importe]") and function calls ("sumSum([Importe])").
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace DevExpress.Data.Filtering
{
    public abstract class CriteriaOperator
    {
        static readonly Regex Call = new Regex(@"^(\w+)\s*\((.*)\)$", RegexOptions.Singleline);

        /// <summary>The criteria the text holds; null when the text is empty or not a field reference or function call.</summary>
        public static CriteriaOperator TryParse(string text)
        {
            text = text?.Trim();
            if (string.IsNullOrEmpty(text)) return null;
            if (text[0] == '[' && text.IndexOf(']') == text.Length - 1) return new OperandProperty(text.Substring(1, text.Length - 2));
            var m = Call.Match(text);
            if (!m.Success) return null;
            var function = new FunctionOperator(FunctionOperatorType.Custom, new ConstantValue(m.Groups[1].Value));
            foreach (string arg in SplitArguments(m.Groups[2].Value))
            {
                var operand = TryParse(arg);
                if (operand == null) return null;
                function.Operands.Add(operand);
            }
            return function;
        }

        /// <summary>The arguments split at the commas outside brackets and parentheses.</summary>
        static IEnumerable<string> SplitArguments(string args)
        {
            var parts = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i < args.Length; i++)
            {
                char c = args[i];
                if (c == '(' || c == '[') depth++;
                else if (c == ')' || c == ']') depth--;
                else if (c == ',' && depth == 0) { parts.Add(args.Substring(start, i - start)); start = i + 1; }
            }
            if (args.Trim().Length > 0) parts.Add(args.Substring(start));
            return parts;
        }
    }

    public class OperandProperty : CriteriaOperator
    {
        public OperandProperty(string propertyName) { PropertyName = propertyName; }
        public string PropertyName { get; }
        public override string ToString() => "[" + PropertyName + "]";
    }

    public class ConstantValue : CriteriaOperator
    {
        public ConstantValue(object value) { Value = value; }
        public object Value { get; }
        public override string ToString() => Value is string s ? "'" + s.Replace("'", "''") + "'" : System.Convert.ToString(Value, System.Globalization.CultureInfo.InvariantCulture);
    }

    public enum FunctionOperatorType { Custom }

    /// <summary>A function call; for a custom function the first operand is its name.</summary>
    public class FunctionOperator : CriteriaOperator
    {
        public FunctionOperator(FunctionOperatorType operatorType, params CriteriaOperator[] operands)
        {
            OperatorType = operatorType;
            Operands = new List<CriteriaOperator>(operands);
        }
        public FunctionOperatorType OperatorType { get; }
        public List<CriteriaOperator> Operands { get; }
        public override string ToString() =>
            OperatorType == FunctionOperatorType.Custom && Operands.Count > 0 && Operands[0] is ConstantValue name
                ? name.Value + "(" + string.Join(", ", Operands.GetRange(1, Operands.Count - 1)) + ")"
                : OperatorType + "(" + string.Join(", ", Operands) + ")";
    }
}
