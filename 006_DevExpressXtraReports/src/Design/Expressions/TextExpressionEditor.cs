/*
 * A variant of the expression editor that treats an edit as a summary when the label has a running
 * summary and the event is BeforePrint.
 */
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Native.ExpressionEditor;

namespace DevExpress.XtraReports.Design.Expressions {
    public class TextExpressionEditor : ExpressionValueEditor {
        protected override bool IsSummary(XRLabel label, string eventName) {
            return label != null && label.Summary.Running != SummaryRunning.None && eventName == "BeforePrint";
        }
    }
}
