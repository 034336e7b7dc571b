/*
 * Sets up the full report wizard, which starts at the report-type page and can create new data
 * sources. CreateClient collects many optional services from the provider and substitutes a
 * default for the solution types provider, the connection strings provider, the connection
 * storage, the data source wizard settings and the EF options when a service is missing. The
 * report is optional, so a new report can be designed without existing page settings.
 */
using System;
using System.Linq;
using System.Reflection;
using DevExpress.DataAccess;
using DevExpress.DataAccess.Native;
using DevExpress.DataAccess.Native.Data;
using DevExpress.DataAccess.Native.EntityFramework;
using DevExpress.DataAccess.Native.Wizard.Services;
using DevExpress.DataAccess.UI.Design;
using DevExpress.DataAccess.UI.Native.EntityFramework;
using DevExpress.DataAccess.UI.Native.Sql;
using DevExpress.DataAccess.UI.Sql;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.UI.Wizard.Services;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Entity.ProjectModel;
using DevExpress.Data.Entity;
using DevExpress.DataAccess.Wizard;
using DevExpress.Data.Utils;
using DevExpress.DataAccess.Excel;
using DevExpress.DataAccess.Sql;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Wizards.Native;

namespace DevExpress.XtraReports.Wizards.Native {
	public class XtraReportModelUIFull<TWizardModel> : XtraReportModelUIBase<TWizardModel> where TWizardModel : XtraReportModel, new() {
		protected IConnectionStorageService ConnectionStorageService { get; private set; }
		/// <summary>
		/// No report is passed, so the model's page settings are not seeded from a report.
		/// </summary>
		public XtraReportModelUIFull(System.IServiceProvider serviceProvider, IConnectionStorageService connectionStorageService)
			: this(serviceProvider, connectionStorageService, null) {
		}
		public XtraReportModelUIFull(System.IServiceProvider serviceProvider, IConnectionStorageService connectionStorageService, XtraReport report)
			: base(serviceProvider, report) {
			this.ConnectionStorageService = connectionStorageService;
		}
		protected override DataSourceWizardRunnerBase<TWizardModel> CreateRunner(DataAccess.Wizard.IWizardRunnerContext wizardRunnerContext) {
			return new XtraReportWizardRunner<TWizardModel>(wizardRunnerContext);
		}
		protected override XtraReportWizardClient<TWizardModel> CreateClient() {
			// The default provider scans the entry assembly for types, as built in
			// CreateDefaultRuntimeSolutionTypesProvider.
			var solutionTypesProvider = ServiceProvider.GetService<ISolutionTypesProvider>()
				?? CreateDefaultRuntimeSolutionTypesProvider();
			var parameterService = ServiceProvider.GetService<IParameterService>();
			var connectionStringsProvider = ServiceProvider.GetService<IConnectionStringsProvider>()
				?? new RuntimeConnectionStringsProvider();
			var schemaProvider = ServiceProvider.GetService<IDBSchemaProvider>();
			var schemaProviderEx = ServiceProvider.GetService<IDBSchemaProviderEx>();
			var repositoryProvider = ServiceProvider.GetService<IRepositoryItemsProvider>();
			var sqlWizardOptions = SqlWizardOptionsHelper.GetSqlWizardOptions(ServiceProvider);
			var efWizardOptionsProvider = ServiceProvider.GetService<IEFWizardOptionsProvider>();
			// Without a provider, EF options are EFWizardOptions.None.
			var efOptions = efWizardOptionsProvider == null ? EFWizardOptions.None : efWizardOptionsProvider.EFWizardOptions;
			var customQueryValidator = ServiceProvider.GetService<ICustomQueryValidator>();
			var settings = GetDataSourceWizardSettings(ServiceProvider);
			var dataSourceFactory = new DataSourceFactory(ServiceProvider);
			var dataDirectoryPatchingService = ServiceProvider.GetService<IDataDirectoryPatchingService>();
			// A new ConnectionStorageService is used when none was injected; the client is allowed
			// OperationMode.Both and the data source types in XRDataSourceType.AllEx, and the
			// Excel schema provider is always a new ExcelSchemaProvider.
			return new XtraReportWizardClient<TWizardModel>(
				(ConnectionStorageService ?? new DataAccess.Wizard.Native.ConnectionStorageService()), parameterService, solutionTypesProvider, connectionStringsProvider, schemaProvider, schemaProviderEx, null,
				ServiceProvider, OperationMode.Both, settings, null, new ExcelSchemaProvider(), XRDataSourceType.AllEx, customQueryValidator, dataDirectoryPatchingService
				) {
					// These four values are set through an object initializer after construction
					// because the constructor takes no parameters for them.
					RepositoryItemsProvider = repositoryProvider,
					Options = sqlWizardOptions,
					EFOptions = efOptions,
					DataSourceFactory = dataSourceFactory
			};
		}
		/// <summary>
		/// A DataSourceWizardSettings registered in the provider is returned unchanged; otherwise a
		/// new one is made, and it takes SqlWizardSettings from an ISqlWizardSettingsProvider only
		/// when that provider and its settings are both non-null.
		/// </summary>
		protected static DataSourceWizardSettings GetDataSourceWizardSettings(System.IServiceProvider serviceProvider) {
			DataSourceWizardSettings settings = serviceProvider.GetService<DataSourceWizardSettings>();
			if (settings != null) return settings;
			settings = new DataSourceWizardSettings();
			ISqlWizardSettingsProvider sqlWizardSettingsProvider = serviceProvider.GetService<ISqlWizardSettingsProvider>();
			if (sqlWizardSettingsProvider != null) {
				SqlWizardSettings sqlWizardSettings = sqlWizardSettingsProvider.SqlWizardSettings;
				if (sqlWizardSettings != null)
					settings.SqlWizardSettings = sqlWizardSettings;
			}
			return settings;
		}
		protected static RuntimeSolutionTypesProvider CreateDefaultRuntimeSolutionTypesProvider() {
			// Types from any assembly whose public key token matches this library's are filtered
			// out, so the library's own types are not offered as data types; the lambda defers the
			// scan until the provider calls it.
			var reportWizardV3PublicKey = typeof(XtraReportModelUIFull<>).Assembly.GetName().GetPublicKeyToken();
			return new RuntimeSolutionTypesProvider(() =>
				EntityServiceHelper.GetTypes(Assembly.GetEntryAssembly(),
				type => !reportWizardV3PublicKey.SequenceEqual(type.Assembly.GetName().GetPublicKeyToken())));
		}
	}
}
