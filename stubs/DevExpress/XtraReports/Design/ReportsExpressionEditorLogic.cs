// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The report expression editors' logic base, the field picker they show, and the condition validator.
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.Data.ExpressionEditor;
using DevExpress.XtraEditors.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design
{
    /// <summary>Expression editor logic for an object bound to report data (a data container).</summary>
    public class ReportsExpressionEditorLogic : ExpressionEditorLogic
    {
        public ReportsExpressionEditorLogic(IExpressionEditorWithParameters editor, object contextInstance) : base(editor, contextInstance) { }

        internal virtual object GetEffectiveDataSource() => (contextInstance as IDataContainerBase2)?.GetEffectiveDataSource();
        internal virtual string GetDataMember() => (contextInstance as IDataContainerBase)?.DataMember;
    }
}

namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor
{
    /// <summary>The field list of an expression editor.</summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class ExpressionFieldNamePicker : PopupFieldNamePicker
    {
        public ExpressionFieldNamePicker(DevExpress.Data.Browsing.DataContextOptions options) { Options = options; }
        public DevExpress.Data.Browsing.DataContextOptions Options { get; }
    }
}

namespace DevExpress.XtraReports.Native
{
    /// <summary>Checks that an expression is a boolean condition over a data member, calculated fields and parameters.</summary>
    public class ConditionBooleanTypeValidator
    {
        public ConditionBooleanTypeValidator(object dataSource, string dataMember, IEnumerable<CalculatedField> calculatedFields, IEnumerable<DevExpress.XtraReports.Parameters.Parameter> parameters) { }

        /// <summary>The stand-in has no criteria parser: an empty condition fails, any other text passes.</summary>
        public bool ValidateCondition(string expression) => !string.IsNullOrWhiteSpace(expression);
    }
}
