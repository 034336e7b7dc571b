/*
 * Builds an XtraReport from a Data Grid view by choosing a column and row implementer pair and a
 * view factory that match the view's concrete type, then letting ReportGenerationExtensions fill
 * the report. All the static overloads funnel into one four-argument method, passing null options
 * and false for expression bindings when those are omitted. The class is also a designer component
 * that can find the form hosting it.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Printing;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.ReportGeneration {
    [Designer("DevExpress.XtraReports.Design.ReportGenerator.ReportGeneratorDesigner,DevExpress.XtraReports.v18.2.Design", typeof(IDesigner)), Description("Generates XtraReport from Data Grid's Grid View or Banded View"), ToolboxTabName("DX.18.2: Components"), ToolboxBitmap(typeof(LocalResFinder), "Bitmaps256.ReportGenerator.bmp"), DXToolboxItem(DXToolboxItemKind.Free)]
    public class ReportGenerator : Component {
        public ReportGenerator() { }
        /// <summary>
        /// Adding itself to the container ties this component's lifetime to the container, which
        /// disposes its components when it is disposed.
        /// </summary>
        public ReportGenerator(IContainer container) {
            container.Add(this);
        }
        #region Report Generation
        public static XtraReport GenerateReport(BaseView view) {
            return GenerateReport(view, null);
        }
        public static XtraReport GenerateReport(BaseView view, ReportGenerationOptions options) {
            return GenerateReport(null, view, options, false);
        }
        public static XtraReport GenerateReport(BaseView view, ReportGenerationOptions options, bool useExpressionBindings) {
            return GenerateReport(null, view, options, useExpressionBindings);
        }
        public static XtraReport GenerateReport(XtraReport report, BaseView view) {
            return GenerateReport(report, view, null, false);
        }
        /// <summary>
        /// With a null report a new empty one is filled and returned; a view that is none of the
        /// three grid types leaves the report untouched, so the caller gets an empty report back
        /// rather than an error.
        /// </summary>
        public static XtraReport GenerateReport(XtraReport report, BaseView view, ReportGenerationOptions options, bool useExpressionBindings) {
            if (report == null)
                report = new XtraReport();
            // The first matching check wins; in the grid library AdvBandedGridView derives from
            // BandedGridView, which derives from GridView, so the checks must stay ordered from
            // most derived to least or banded views would be generated as plain grids.
            if (view is AdvBandedGridView) {
                ReportGenerationExtensions<BandedGridColumnImplementer, DataRowImplementer>.Generate(report, new AdvBandedGridViewFactoryImplementer((AdvBandedGridView)view), options, useExpressionBindings);
            }
            else if (view is BandedGridView) {
                ReportGenerationExtensions<BandedGridColumnImplementer, DataRowImplementer>.Generate(report, new BandedGridViewFactoryImplementer((BandedGridView)view), options, useExpressionBindings);
            }
            else if (view is GridView) {
                ReportGenerationExtensions<ColumnImplementer, DataRowImplementer>.Generate(report, new GridViewFactoryImplementer((GridView)view), options, useExpressionBindings);
            }
            return report;
        }
        #endregion Report Generation

        /// <summary>
        /// Returns the first Form among the container's components, or null when the component is
        /// not sited in a container or no form is found there.
        /// </summary>
        public System.Windows.Forms.Form ContainerForm {
            get {
                if (Container == null)
                    return null;
                foreach (var item in Container.Components) {
                    var form = item as System.Windows.Forms.Form;
                    if (form != null)
                        return form;
                }
                return null;
            }
        }
    }
}
