/*
 * Replaces the contents of a report open in a designer with the output of a caller-supplied
 * conversion. Run shows a wait cursor and status text and suppresses component-change
 * notifications. It then clears the designer, copies in the converted report and re-adds its
 * components, all inside one designer transaction that commits on success or cancels and rethrows
 * on failure. Afterwards any data adapter the report carries is sited, selected and has a designer
 * verb invoked.
 */
namespace DevExpress.XtraReports.Import {
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Data.Common;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraPrinting.Native;
    using DevExpress.XtraReports.Design;
    using DevExpress.XtraReports.Localization;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraReports.UserDesigner.Native;
    public class ReportConverterRunner {
        readonly XtraReport report;
        readonly IDesignerHost designerHost;
        readonly ReportTabControl tabControl;
        public ReportConverterRunner(XtraReport report,  IDesignerHost designerHost) {
            Guard.ArgumentNotNull(report, "report");
            Guard.ArgumentNotNull(designerHost, "designerHost");
            this.report = report;
            this.designerHost = designerHost;
            // May be null when the host offers no such service, in which case UpdateTabControl
            // does nothing.
            this.tabControl = designerHost.GetService<ReportTabControl>();
        }
        public void Run(Func<ConversionResult> convert) {
            CursorStorage.SetCursor(Cursors.WaitCursor);
            UpdateTabControl(ReportStringId.UD_ReportPreviewPage_WaitMessage.GetString());
            // Locking happens only when the service is this specific type; the finally block
            // unlocks it even if conversion throws.
            XRComponentChangeService service = designerHost.GetService(typeof(IComponentChangeService)) as XRComponentChangeService;
            if(service != null) {
                service.LockComponentChanged();
            }
            DesignerTransaction tran = designerHost.CreateTransaction();
            try {
                // Conversion runs before anything is cleared, so if it throws, the existing
                // components stay in place and the transaction is cancelled.
                var conversionResult = convert();
                DesignToolHelper.ClearComponents(this.designerHost);
                this.report.CopyFrom(conversionResult.TargetReport, false);
                DesignToolHelper.AddReportComponents(this.report, this.designerHost, conversionResult.SourceReport);
                AddDataSet();
                UpdateTabControl(string.Empty);
                tran.Commit();
                IDataBindingService dataBindingService = designerHost.GetService<IDataBindingService>();
                if(dataBindingService != null) {
                    dataBindingService.ResetMode();
                }
            } catch {
                UpdateTabControl(string.Empty);
                tran.Cancel();
                throw;
            } finally {
                if(service != null) {
                    service.UnlockComponentChanged();
                }
                CursorStorage.RestoreCursor();
            }
        }
        /// <summary>
        /// Invalidate(true) followed by Update forces an immediate repaint, so the status appears
        /// while the UI thread is still busy converting.
        /// </summary>
        void UpdateTabControl(string status) {
            if(tabControl != null) {
                tabControl.UpdateStatusValue(status);
                tabControl.Invalidate(true);
                tabControl.Update();
            }
        }
        void AddDataSet() {
            DataAdapter dataAdapter = report.DataAdapter as DataAdapter;
            if(dataAdapter != null) {
                // Only an adapter with no site is added, which keeps it from being added to the
                // container twice.
                if(dataAdapter.Site == null)
                    designerHost.Container.Add(dataAdapter);
                ISelectionService selService = designerHost.GetService<ISelectionService>();
                if(selService != null) selService.SetSelectedComponents(new IComponent[] { dataAdapter }); 
                IDesigner designer = designerHost.GetDesigner(dataAdapter);
                try {
                    // The verb is picked by position, and any exception, including one from a null
                    // designer or a missing verb, is swallowed so the conversion still completes.
                    designer.Verbs[1].Invoke();
                } catch {
                }
           }
        }
    }
}
