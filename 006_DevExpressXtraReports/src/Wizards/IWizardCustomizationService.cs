/*
 * Customizes the report and data source wizards; the Try methods return whether they created the
 * data source or report, and TryCreateDataSource hands back the source and member.
 */
using System.ComponentModel.Design;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard.Model;
using System.Runtime;

namespace DevExpress.XtraReports.Wizards {
    public interface IWizardCustomizationService {
        void CustomizeReportWizard(IWizardCustomization<XtraReportModel> tool);
        void CustomizeDataSourceWizard(IWizardCustomization<XtraReportModel> tool);
        bool TryCreateDataSource(IDataSourceModel model, out object dataSource, out string dataMember);
        bool TryCreateReport(IDesignerHost designerHost, XtraReportModel model, object dataSource, string dataMember);
    }
}
