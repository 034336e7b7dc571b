// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Small services the report expression editor is built with: the report's style sheet provider, the
// type-specific service of field lists and the evaluator's designer handlers.
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native
{
    public interface IReportStyleSheetProvider { }

    public class ReportStyleSheetProvider : IReportStyleSheetProvider { }

    /// <summary>Tells field lists how to show the report's own types.</summary>
    public class XRTypeSpecificService { }
}

namespace DevExpress.XtraReports.Expressions.Native
{
    public static class ExpressionEvaluatorFactory
    {
        /// <summary>The handlers the designer adds to the expression evaluator; the stand-in's evaluator takes none.</summary>
        public static object[] GetDesignerHandlers(XtraReport report) => new object[0];
    }
}
