// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// What the report expression editor is opened with: its settings, the context factory, the validators
// and the controller of the report's editor control.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data.Browsing.Design;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.DataAccess.UI.ExpressionEditor;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native.ExpressionEditor
{
    /// <summary>The caption of the editor and which lists it hides, for one kind of edited expression.</summary>
    public class ExpressionEditorSettings
    {
        public string Caption { get; set; }
        public bool HideDataSource { get; set; }
        public bool HideReportItems { get; set; }

        public static ExpressionEditorSettings CreateForCalculatedField() => new ExpressionEditorSettings();
        public static ExpressionEditorSettings CreateForFormattingRule() => new ExpressionEditorSettings();
        public static ExpressionEditorSettings CreateForExpressionBinding(Type resultType, bool isSummary, string propertyPath, string eventName, XRControl control) =>
            new ExpressionEditorSettings();
    }

    /// <summary>Builds the context the editor works in for an edited component.</summary>
    public class ExpressionEditorContextFactoryCore
    {
        public ExpressionEditorContext Create(IComponent component) => new ExpressionEditorContext();

        /// <summary>While alive, keeps the edited calculated field out of the field list; the stand-in's list does not show it anyway.</summary>
        public sealed class CalculatedFieldFilter : IDisposable
        {
            public static CalculatedFieldFilter Create(CalculatedField calculatedField, IDataContextService dataContextService) => new CalculatedFieldFilter();
            public void Dispose() { }
        }
    }

    /// <summary>Gives the report editor's validator.</summary>
    public class ReportsCriteriaOperatorValidatorProvider : ICriteriaOperatorValidatorProvider
    {
        private readonly Func<ErrorsEvaluatorCriteriaValidator> createValidator;
        public ReportsCriteriaOperatorValidatorProvider(Func<ErrorsEvaluatorCriteriaValidator> createValidator) { this.createValidator = createValidator; }
        public ErrorsEvaluatorCriteriaValidator GetCriteriaOperatorValidator(ExpressionEditorContext context) => createValidator?.Invoke();
    }

    public class ReportsCriteriaOperatorValidator : ErrorsEvaluatorCriteriaValidator { }

    public class ReportExpressionEditorController : ExpressionEditorController
    {
        public ReportExpressionEditorController(ExpressionRichEdit richEdit, ListBox autoComplete, ExpressionDocumentationControl documentationControl, ToolTipController toolTipController, ExpressionEditorContext context)
            : base(richEdit, autoComplete, documentationControl, toolTipController, context) { }
    }
}
