// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System;
using System.Collections;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design
{
    /// <summary>The designer of the report being edited (the designer host's root designer). The verbs that
    /// open the suite's own dialogs (wizard, band editor, bindings, import) do nothing in the stand-in.</summary>
    public class ReportDesigner : XRControlDesigner
    {
        public XtraReportBase ActiveReport => Component as XtraReportBase;
        public bool IsEUD => true;
        public XtraReport RootReport => Component as XtraReport;
        public NewParameterEditorForm CreateNewParameterEditorForm() => new NewParameterEditorForm();
        /// <summary>The view the report is designed in.</summary>
        public ReportFrame ReportFrame { get; set; }
        /// <summary>Copies the edited watermark into the report's own one.</summary>
        public void CopyWatermark(DevExpress.XtraPrinting.Drawing.Watermark source, DevExpress.XtraPrinting.Drawing.Watermark target) =>
            target.CopyFrom(source);
        /// <summary>The report's snap grid in screen pixels at the current zoom.</summary>
        public System.Drawing.SizeF ScaledGridSize
        {
            get
            {
                var report = Component as XtraReport;
                if (report == null) return System.Drawing.SizeF.Empty;
                return ZoomService.GetInstance(Component.Site).ToScaledPixels(report.GridSizeF, report.Dpi);
            }
        }

        public void SelectComponents(ICollection components) =>
            (GetService(typeof(ISelectionService)) as ISelectionService)?.SetSelectedComponents(components, SelectionTypes.Replace);

        public void SelectComponents(XRControl component) => SelectComponents(new[] { component });

        public bool OnReportWizard() => false;

        /// <summary>Destroys the report's bands (and so their controls) in the designer host.</summary>
        public static void ClearReport(XtraReport report, IDesignerHost host)
        {
            foreach (var c in new System.Collections.Generic.List<XRControl>(report.Controls))
            {
                host?.DestroyComponent(c);
                report.Controls.Remove(c);
            }
        }
        public void OnEditBands(object sender, EventArgs e) { }
        public bool LoadReportTemplate() => false;
        public void OnEditBindings() { }
        public void OnConvertToExpressions() { }
        public bool OnImport() => false;

        public virtual TypePickerBase CreateReportSourcePicker() => new ReportSourcePicker();

        /// <summary>Creates the toolbox item's components in the designer host.</summary>
        public void ToolPicked(System.Drawing.Design.ToolboxItem item) => item?.CreateComponents(GetService(typeof(IDesignerHost)) as IDesignerHost);
    }
}
