/*
 * Drop-down editor for a report-level drill-down property; its tree is rooted at the report's
 * detail band.
 */
using DevExpress.XtraReports.UI;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
namespace DevExpress.XtraReports.Design
{
    class DrillDownReportEditor : DrillDownControlEditorBase
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // The drop-down is offered whenever a context with an instance exists; no further
            // check is made.
            if (context == null || context.Instance == null) return base.GetEditStyle(context);
            return UITypeEditorEditStyle.DropDown;
        }
        #region Overrides
        protected override XRControl GetRootControl(XRControl control)
        {
            // A null control or one without a report gives no root, so the base editor keeps the
            // value.
            if (control == null || control.Report == null) return null;
            return control.Report.Bands[BandKind.Detail];
        }
        #endregion
    }
}
