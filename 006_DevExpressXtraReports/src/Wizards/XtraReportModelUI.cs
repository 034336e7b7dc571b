/*
 * Builds a report model for the wizard through XtraReportModelUIFull, which is given the service
 * provider, the stored connection service and an optional report.
 */
using System;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Wizards.Native;

namespace DevExpress.XtraReports.Wizards {
    public class XtraReportModelUI {
        readonly IConnectionStorageService connectionStorageService;
        public XtraReportModelUI(IConnectionStorageService connectionStorageService) {
            this.connectionStorageService = connectionStorageService;
        }
        /// <summary>
        /// Delegates to the full overload with a null report.
        /// </summary>
        public XtraReportModel CreateReportModel(IServiceProvider serviceProvider) {
            return CreateReportModel(serviceProvider, null);
        }
        public XtraReportModel CreateReportModel(IServiceProvider serviceProvider, XtraReport report) {
            return new XtraReportModelUIFull<XtraReportModel>(serviceProvider, connectionStorageService, report).BuildReportModel();
        }
    }
}
