// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Helpers for the field lists of the expression editors: the nodes of a field list, the names a
// field is inserted with, and the description shown for a field.
using System.ComponentModel;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraReports.Native
{
    /// <summary>An object whose expressions may use display names instead of real data member names.</summary>
    public interface IDisplayNamePropertyContainer
    {
        string GetDisplayName(string dataMember);
        /// <summary>The expression with display names in place of real data member names.</summary>
        string GetDisplayPropertyValue(string expression);
        /// <summary>The expression with real data member names in place of display names.</summary>
        string GetRealPropertyValue(string expression);
    }

    /// <summary>A field list node for one data member (a field, or a list with fields below it).</summary>
    public class DataMemberListNodeBase : TreeListNode
    {
        public DataMemberListNodeBase(PropertyDescriptor property, bool isDataMemberNode)
        {
            Property = property;
            IsDataMemberNode = isDataMemberNode;
        }
        public PropertyDescriptor Property { get; }
        public bool IsDataMemberNode { get; }
    }

    /// <summary>The field list's node for a whole data source.</summary>
    public class DataSourceListNode : TreeListNode { }

    /// <summary>Builds the name a field is inserted with at a place in an expression.</summary>
    public class FieldNameHelper
    {
        private readonly string expression;
        public FieldNameHelper(string expression) { this.expression = expression; }
        /// <summary>The field's name at the position; the stand-in inserts the data member path as it is.</summary>
        public string GetFieldName(string dataMember, int position) => dataMember;
    }}

namespace DevExpress.XtraReports.Native.ExpressionEditor
{
    public static class ExpressionEditorFieldListDescriptionGeneratorCore
    {
        /// <summary>"Name (Type)" of a field, with its description on a new line when it has one.</summary>
        public static string GenerateDescription(PropertyDescriptor property)
        {
            if (property == null) return string.Empty;
            string text = property.DisplayName + " (" + property.PropertyType.Name + ")";
            return string.IsNullOrEmpty(property.Description) ? text : text + "\n" + property.Description;
        }
    }
}

namespace DevExpress.XtraReports.Native
{
    public static class CriteriaFieldNameConverter
    {
        /// <summary>Escapes the characters a bracketed field name cannot hold as they are.</summary>
        public static string EscapeFieldName(string fieldName) =>
            fieldName?.Replace("\\", "\\\\").Replace("[", "\\[").Replace("]", "\\]");

        /// <summary>The expression with display names for field names; the stand-in's fields have no other names, so as given.</summary>
        public static string ToDisplayNames(DevExpress.XtraReports.UI.XtraReportBase report, string expression, bool useParameterDisplayNames) => expression;

        /// <summary>The expression with field names for display names; the stand-in's fields have no other names, so as given.</summary>
        public static string ToRealNames(DevExpress.XtraReports.UI.XtraReportBase report, string expression, bool useParameterDisplayNames) => expression;
    }

    /// <summary>Converts an expression property's value (a string) to and from text.</summary>
    public class ExpressionPropertyTypeConverter : System.ComponentModel.StringConverter { }
}

namespace DevExpress.Data.Browsing
{
    /// <summary>Two flags of what a data context lists; the second says whether calculated fields show.</summary>
    public class DataContextOptions
    {
        public DataContextOptions(bool flag, bool useCalculatedFields)
        {
            Flag = flag;
            UseCalculatedFields = useCalculatedFields;
        }
        public bool Flag { get; }
        public bool UseCalculatedFields { get; }
    }
}
