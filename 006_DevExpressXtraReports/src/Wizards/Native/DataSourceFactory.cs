/*
 * Turns a wizard's data source model into a data source object and a data member by passing the
 * model to the wizard customization service taken from a service provider.
 */
namespace DevExpress.XtraReports.Wizards.Native {
	using System;
	using System.ComponentModel.Design;
	using System.Windows.Forms;
	using DevExpress.DataAccess.Wizard.Model;
	using DevExpress.Data.Utils;
	using DevExpress.XtraReports;
	using DevExpress.XtraReports.UI;
	using DevExpress.XtraReports.Wizards.Localization;
	public class DataSourceFactory : IDataSourceFactory {
		IServiceProvider serviceProvider;
		public DataSourceFactory() {
		}
		public DataSourceFactory(IServiceProvider serviceProvider) {
			this.serviceProvider = serviceProvider;
		}
		public void CreateDataSource(IDataSourceModel model, out object dataSource, out string dataMember) {
			// An instance made with the parameterless constructor has no provider, so it always
			// returns null for both outputs.
			if(serviceProvider == null) {  
				dataSource = null;
				dataMember = null;
				return;
			}
			IWizardCustomizationService customizationService = serviceProvider.GetService<IWizardCustomizationService>();
			// The service fills both out values, so the caller receives whatever it returns.
			customizationService.CreateDataSourceSafely(model, out dataSource, out dataMember);
		}
	}
}
