/*
 * Lets a report layout file be dropped onto the designer to replace the current report. The path
 * field carries state between events. It is set on drag enter when the data holds a file path,
 * checked on drag over and drop, and cleared after a drop or on leave. On drop, a Yes answer to a
 * confirmation opens the file and checks it with ReportLoadingController. The file is then
 * converted into the root report with undo bypassed. Any exception is traced and shown to the
 * user.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.Data.IO;
using DevExpress.LookAndFeel.DesignService;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Design;
using DevExpress.XtraReports.Import;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
namespace DevExpress.XtraReports.Design
{
    public class FileDragHandler : DragHandlerBase
    {
        string path;
        public FileDragHandler(IDesignerHost host) : base(host) { }
        public override void HandleDragEnter(object sender, DragEventArgs e)
        {
            base.HandleDragEnter(sender, e);
            if(!e.Data.TryGetDropFilePath(out path))
                return;
            // Copy is offered only when the root report may be changed.
            if(CanChangeControl((XRControl)host.RootComponent))
                e.Effect = DragDropEffects.Copy;
        }
        public override void HandleDragOver(object sender, DragEventArgs e)
        {
            base.HandleDragOver(sender, e);
            if(string.IsNullOrEmpty(path))
                return;
            if(!CanChangeControl((XRControl)host.RootComponent))
                return;
            e.Effect = DragDropEffects.Copy;
            // Selecting the root component marks the whole report as the drop target.
            SelectComponent(host, host.RootComponent);
        }
        public override void HandleDragDrop(object sender, DragEventArgs e)
        {
            base.HandleDragDrop(sender, e);
            if(string.IsNullOrEmpty(path))
                return;
            try
            {
                if(CanApplyLayout())
                    host.ExecuteWithoutUndo(() => LoadReportLayout(path));
            }
            catch(Exception ex)
            {
                Tracer.TraceError("DXperience.Reporting", ex);
                NotificationService.ShowException<XtraReport>(host.GetLookAndFeel(), host.GetOwnerWindow(), ex);
            }
            finally
            {
                // Clearing path in finally means a failed or declined drop does not carry over to
                // the next drag.
                path = null;
            }
        }
        void LoadReportLayout(string path)
        {
            // The same open stream is used first by CanLoadReport and then by the converter; if
            // the check fails, the report is left as it was.
            using(var stream = System.IO.File.OpenRead(path))
            {
                if (new ReportLoadingController(host).CanLoadReport(stream, path))
                    new ReportConverterRunner(RootReport, host).Run(() => new RepxConverter().Convert(stream));
            }
        }
        bool CanApplyLayout()
        {
            // Without an IUIService the message box gets a null owner.
            var owner = ((IUIService)host.GetService(typeof(IUIService)))?.GetDialogOwnerWindow();
            // Button2 makes No the default answer, so replacing the layout needs an explicit Yes.
            return XtraMessageBox.Show(DesignLookAndFeelHelper.GetLookAndFeel(host), owner, ReportStringId.UD_DragDrop_Replace_Message.GetString(), ReportStringId.UD_DialogAppName.GetString(),
             MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        }
        public override void HandleDragLeave(object sender, EventArgs e)
        {
            base.HandleDragLeave(sender, e);
            path = null;
        }
    }
}
