/*
 * Wizard end page: file name, path, add-to-project flag and a PageLoad event.
 */
using System;

namespace DevExpress.XtraReports.ReportGeneration.Wizard {
    public interface IWizardEndPageView {
        string ReportFileName { get; set; }
        string ReportFilePath { get; set; }
        bool AddToProject { get; set; }
        event EventHandler PageLoad;
    }
}
