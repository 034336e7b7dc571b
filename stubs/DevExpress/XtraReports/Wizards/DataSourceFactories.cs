// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System;
using DevExpress.DataAccess.Wizard.Model;

namespace DevExpress.XtraReports.Wizards
{
    /// <summary>Creates the data source the data source wizard describes.</summary>
    public interface IDataSourceFactory
    {
        void CreateDataSource(IDataSourceModel model, out object dataSource, out string dataMember);
    }

    public static class WizardCustomizationServiceExtensions
    {
        /// <summary>Lets the service customize the report wizard; a failing service changes nothing.</summary>
        public static void CustomizeReportWizardSafely(this IWizardCustomizationService service, DevExpress.DataAccess.UI.Wizard.IWizardCustomization<XtraReportModel> tool)
        {
            if (service == null) return;
            try { service.CustomizeReportWizard(tool); }
            catch (Exception) { }
        }

        /// <summary>Asks the service to create the data source; no data source when it cannot or fails.</summary>
        public static void CreateDataSourceSafely(this IWizardCustomizationService service, IDataSourceModel model, out object dataSource, out string dataMember)
        {
            dataSource = null;
            dataMember = null;
            if (service == null) return;
            try
            {
                if (!service.TryCreateDataSource(model, out dataSource, out dataMember)) { dataSource = null; dataMember = null; }
            }
            catch (Exception)
            {
                dataSource = null;
                dataMember = null;
            }
        }

        /// <summary>Lets the service customize the data source wizard; a failing service changes nothing.</summary>
        public static void CustomizeDataSourceWizardSafely(this IWizardCustomizationService service, DevExpress.DataAccess.UI.Wizard.IWizardCustomization<XtraReportModel> customization)
        {
            if (service == null) return;
            try { service.CustomizeDataSourceWizard(customization); }
            catch (Exception) { }
        }
    }
}
