// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Helpers for expression bindings: the property a path names, and expressions relative to a data member.
using System.ComponentModel;

namespace DevExpress.XtraReports.Expressions.Native
{
    public static class ExpressionBindingHelper
    {
        /// <summary>The property at the dotted path from the component (null when a part is missing).</summary>
        public static PropertyDescriptor GetProperty(object component, string propertyPath)
        {
            PropertyDescriptor property = null;
            object owner = component;
            foreach (var part in (propertyPath ?? string.Empty).Split('.'))
            {
                if (owner == null) return null;
                property = TypeDescriptor.GetProperties(owner)[part];
                if (property == null) return null;
                owner = property.GetValue(owner);
            }
            return property;
        }

        /// <summary>Whether the text names a parameter ("?name").</summary>
        public static bool IsParameterSyntax(string text) => text != null && text.StartsWith("?");

        /// <summary>The data member as an expression writes it; the stand-in keeps it as it is.</summary>
        public static string NormalizeDataMember(string dataMember) => dataMember;

        /// <summary>The expression with the data member's prefix taken off its bracketed names ("[Orders.Total]" to "[Total]" for "Orders").</summary>
        public static string NormalizeDataMember(string expression, string dataMember) =>
            string.IsNullOrEmpty(dataMember) || expression == null ? expression : expression.Replace("[" + dataMember + ".", "[");
    }
}
