/*
 * Opens the DevExpress ribbon end-user designer for a supplied report with most commands and dock
 * panels hidden, showing a wait form with progress while it is configured. Once a design panel
 * loads, a command handler is attached to it that takes over Save and Save As. That handler
 * serializes the panel's report layout to XML and passes it, with the user id given to the
 * constructor, to RecetaReportService. The handler must be subscribed before the dialog is shown,
 * because the panel loads while the designer opens.
 */
using System;
using System.IO;
using CV.Services;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using CV.Interface.BaseForms;

namespace CV.Interface.ReportDesigner
{
    public class EndUserReportDesigner : BaseWaitForm
    {
        /// <summary>
        /// Kept only to pass on to each save handler.
        /// </summary>
        private readonly int _usuarioId;
        private readonly XtraReport _report;
    
        public EndUserReportDesigner(int usuarioId, XtraReport report)
        {
            _usuarioId = usuarioId;
            _report = report;
        }

        /// <summary>
        /// Progress advances in four steps of 25 while the designer is configured. The call then
        /// blocks in the modal designer dialog until the user closes it.
        /// </summary>
        public void LoadForm()
        {
            ReportDesignTool reportDesignTool;
            try
            {
                ShowWaitForm(25);

                reportDesignTool = new ReportDesignTool(_report);
                IDesignForm designForm = reportDesignTool.DesignRibbonForm;
                XRDesignMdiController mdiController = designForm.DesignMdiController;
                // Subscribed before ShowRibbonDesignerDialog so the save handler is in place when
                // the panel raises this event.
                mdiController.DesignPanelLoaded += mdiController_DesignPanelLoaded;

                IncrementProgressBar(25);

                mdiController.SetCommandVisibility(ReportCommand.NewReport, CommandVisibility.None);
                mdiController.SetCommandVisibility(ReportCommand.ExportTo, CommandVisibility.None);
                mdiController.SetCommandVisibility(ReportCommand.OpenFile, CommandVisibility.None);
                mdiController.SetCommandVisibility(ReportCommand.ShowProperties, CommandVisibility.None);
                mdiController.SetCommandVisibility(ReportCommand.ViewCode, CommandVisibility.None);
                mdiController.SetCommandVisibility(ReportCommand.AddNewDataSource, CommandVisibility.None);
                mdiController.SetCommandVisibility(ReportCommand.NewFile, CommandVisibility.None);
                mdiController.SetCommandVisibility(ReportCommand.SaveFileAs, CommandVisibility.None);
                mdiController.SetCommandVisibility(ReportCommand.Convert, CommandVisibility.None);
                mdiController.SetCommandVisibility(ReportCommand.NewWindow, CommandVisibility.None);
                mdiController.SetCommandVisibility(ReportCommand.CloseFile, CommandVisibility.None);
                mdiController.SetCommandVisibility(ReportCommand.CloseAllFilesAndExit, CommandVisibility.None);
                mdiController.SetCommandVisibility(ReportCommand.SelectAll, CommandVisibility.None);
                mdiController.SetCommandVisibility(ReportCommand.MergeCells, CommandVisibility.None);

                mdiController.SetCommandVisibility(ReportCommand.ViewMenu, CommandVisibility.None);
                mdiController.SetCommandVisibility(ReportCommand.ViewToolbox, CommandVisibility.None);
                mdiController.SetCommandVisibility(ReportCommand.ViewFieldList, CommandVisibility.None);
                mdiController.SetCommandVisibility(ReportCommand.ViewReportExplorer, CommandVisibility.None);
                mdiController.SetCommandVisibility(ReportCommand.ViewPropertyGrid, CommandVisibility.None);

                IncrementProgressBar(25);

                designForm.SetWindowVisibility(DesignDockPanelType.PropertyGrid, false);
                designForm.SetWindowVisibility(DesignDockPanelType.FieldList, false);
                designForm.SetWindowVisibility(DesignDockPanelType.ReportExplorer, false);
                designForm.SetWindowVisibility(DesignDockPanelType.ToolBox, false);
                designForm.SetWindowVisibility(DesignDockPanelType.GroupAndSort, false);
                designForm.SetWindowVisibility(DesignDockPanelType.ErrorList, false);
                IncrementProgressBar(25);

                CloseWaitForm();
            }
            catch
            {
                CloseWaitForm();
                throw;
            }

            // The tool is created inside the try, so it is only reached and disposed here after
            // configuration succeeded and the dialog has returned.
            using (reportDesignTool)
            {
                reportDesignTool.ShowRibbonDesignerDialog();
            }
        }

        private void mdiController_DesignPanelLoaded(object sender, DesignerLoadedEventArgs e)
        {
            XRDesignPanel panel = (XRDesignPanel)sender;
            // The handler captures this specific panel, so a save always writes the report shown
            // in the panel that loaded.
            panel.AddCommandHandler(new RecetaReportSaveCommandHandler(_usuarioId, panel));
        }

        /// <summary>
        /// Replaces the designer's built-in save so layouts go to the service instead of to a file.
        /// </summary>
        public class RecetaReportSaveCommandHandler : ICommandHandler
        {
            private readonly XRDesignPanel _panel;
            private readonly int _usuarioId;

            public RecetaReportSaveCommandHandler(int usuarioId, XRDesignPanel panel)
            {
                _usuarioId = usuarioId;
                _panel = panel;
            }

            /// <summary>
            /// Reached only for commands that CanHandleCommand claimed, so the command and args are
            /// not inspected.
            /// </summary>
            public void HandleCommand(ReportCommand command, object[] args)
            {
                Save();
            }

            public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler)
            {
                // For SaveFile or SaveFileAs, useNextHandler becomes false and the method returns
                // true, so this handler runs. For any other command, for example Undo,
                // useNextHandler is true and false is returned, leaving that command to the next
                // handler.
                useNextHandler = command != ReportCommand.SaveFile && command != ReportCommand.SaveFileAs;

                return !useNextHandler;
            }

            private void Save()
            {
                MemoryStream memoryStream = new MemoryStream();
                _panel.Report.SaveLayoutToXml(memoryStream);
                var sr = new StreamReader(memoryStream);

                // SaveLayoutToXml leaves the stream positioned at its end, so it is rewound.
                // Without this, ReadToEnd would return an empty string.
                memoryStream.Position = 0;
                sr.DiscardBufferedData();
                string xmlReport = sr.ReadToEnd();

                RecetaReportService service = new RecetaReportService();
                service.Save(_usuarioId, xmlReport);

                // Marks the report as saved in the panel once the service call has returned
                // without throwing.
                _panel.ReportState = ReportState.Saved;
            }
        }
    }
}
