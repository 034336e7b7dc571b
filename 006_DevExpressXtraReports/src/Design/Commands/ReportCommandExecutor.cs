/*
 * Runs report-level commands that add a data source, a calculated field or a parameter. Each
 * command first requires that the lock service allow changing the root report. Adding a data
 * source gathers optional services from the designer host, substituting default implementations
 * for several that are absent. It then runs the data source wizard, adds the result to the
 * container, and binds it to an optional IDataContainer command parameter inside a designer
 * transaction. Calculated fields and parameters are added inside named transactions bracketed by
 * component-changing and component-changed notifications on the report's collection property.
 */
namespace DevExpress.XtraReports.Design.Commands {
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.ComponentModel.Design.Serialization;
	using System.Linq;
	using DevExpress.Data.Entity;
	using DevExpress.DataAccess.Native;
	using DevExpress.DataAccess.Native.EntityFramework;
	using DevExpress.DataAccess.Sql;
	using DevExpress.DataAccess.UI.Design;
	using DevExpress.DataAccess.UI.Native.EntityFramework;
	using DevExpress.DataAccess.UI.Wizard;
	using DevExpress.DataAccess.UI.Wizard.Services;
	using DevExpress.DataAccess.Wizard;
	using DevExpress.DataAccess.Wizard.Model;
	using DevExpress.DataAccess.Wizard.Native;
	using DevExpress.DataAccess.Wizard.Services;
	using DevExpress.DataAccess.Wizard.Views;
	using DevExpress.Entity.ProjectModel;
	using DevExpress.LookAndFeel.DesignService;
	using DevExpress.Utils.Design;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraPrinting.Native;
	using DevExpress.XtraReports.Design;
	using DevExpress.XtraReports.Native;
	using DevExpress.XtraReports.Parameters;
	using DevExpress.XtraReports.UI;
	using DevExpress.XtraReports.Wizards;
	using DevExpress.XtraReports.Wizards.Native;
	using DevExpress.XtraReports.Wizards.Views;
	public class ReportCommandExecutor : CommandExecutorBase {
		public ReportCommandExecutor(IDesignerHost host)
			: base(host) {
		}
		bool AllowModifyReport {
			get { return LockService.GetInstance(designerHost).CanChangeComponent(RootReport); }
		}
		/// <summary>
		/// When the report is locked, or the command ID is not one of the three, nothing happens.
		/// </summary>
		public override void ExecCommand(CommandID cmdID) {
			if(AllowModifyReport) {
				if(cmdID == ReportCommands.AddNewDataSource) {
					AddNewDataSource();
					return;
				}
				if(cmdID == ReportCommands.AddCalculatedField) {
					AddCalculatedField();
					return;
				}
				// The field list's AddParameter command is invoked globally first, and only then
				// does this executor run its own parameter dialog.
				if(cmdID == ReportCommands.AddParameter) {
					IMenuCommandServiceEx menuCommandService = designerHost.GetService<IMenuCommandService, IMenuCommandServiceEx>();
					menuCommandService.GlobalInvoke(FieldListCommands.AddParameter);
					AddParameter();
				}
			}
		}
		void AddNewDataSource() {
			ILookAndFeelService lookAndFeelService = (ILookAndFeelService)designerHost.GetService(typeof(ILookAndFeelService));
			System.Windows.Forms.Design.IUIService uiService = (System.Windows.Forms.Design.IUIService)designerHost.GetService(typeof(System.Windows.Forms.Design.IUIService));
			// With no IUIService, the wizard gets a null dialog owner.
			System.Windows.Forms.IWin32Window dialogOwner = uiService == null ? null : uiService.GetDialogOwnerWindow();
			using(var runner = new XtraReportDataSourceWizardRunner(lookAndFeelService.LookAndFeel, dialogOwner)) {
				IParameterService parameterService = (IParameterService)designerHost.GetService(typeof(IParameterService));
				// The public key token of this library's assembly is used to filter out the
				// library's own types.
				byte[] key = GetType().Assembly.GetName().GetPublicKeyToken();
				// Types for the wizard come from the entry assembly, excluding types whose
				// assembly carries the same public key token. The lambda defers this scan until
				// the provider asks for types.
				ISolutionTypesProvider solutionTypesProvider = new RuntimeSolutionTypesProvider(() => EntityServiceHelper.GetTypes(System.Reflection.Assembly.GetEntryAssembly(), type => !key.SequenceEqual(type.Assembly.GetName().GetPublicKeyToken())));
				// Connection strings, connection storage and repository items fall back to
				// built-in providers when the host offers none. The two schema providers stay null
				// if absent.
				var connectionStringsProvider = ((IConnectionStringsProvider)designerHost.GetService(typeof(IConnectionStringsProvider))) ?? new RuntimeConnectionStringsProvider();
				var connectionStorage = ((IConnectionStorageService)designerHost.GetService(typeof(IConnectionStorageService))) ?? new ConnectionStorageService();
				var dbSchemaProvider = designerHost.GetService(typeof(IDBSchemaProvider)) as IDBSchemaProvider;
				var dbSchemaProviderEx = designerHost.GetService(typeof(IDBSchemaProviderEx)) as IDBSchemaProviderEx;
				var repositoryItemsProvider = ((IRepositoryItemsProvider)designerHost.GetService(typeof(IRepositoryItemsProvider))) ?? DefaultRepositoryItemsProvider.Instance;
				SqlWizardOptions sqlWizardOptions = SqlWizardOptionsHelper.GetSqlWizardOptions(designerHost);
#pragma warning disable 618
				var efWizardOptionsProvider = designerHost.GetService(typeof(IEFWizardOptionsProvider)) as IEFWizardOptionsProvider;
				// Without an options provider, EF options take their default value.
				var efOptions = efWizardOptionsProvider != null ? efWizardOptionsProvider.EFWizardOptions : default(EFWizardOptions);
#pragma warning restore 618

				var customQueryValidator = (ICustomQueryValidator)designerHost.GetService(typeof(ICustomQueryValidator));
				var dataSourceWizardSettings = designerHost.GetService(typeof(DataSourceWizardSettings)) as DataSourceWizardSettings;
				var dataDirectoryPatchingService = designerHost.GetService(typeof(DevExpress.Data.Utils.IDataDirectoryPatchingService)) as DevExpress.Data.Utils.IDataDirectoryPatchingService;
				// The client UI allows all XR data source types. A missing
				// DataSourceWizardSettings service is replaced with a new default settings object.
				var wizardClientUi = new ReportDataSourceWizardClientUI<XtraReportModel>(connectionStorage, parameterService, solutionTypesProvider, connectionStringsProvider, dbSchemaProvider, dbSchemaProviderEx, null, designerHost, OperationMode.Both, dataSourceWizardSettings ?? new DataSourceWizardSettings(), null, new DevExpress.DataAccess.Excel.ExcelSchemaProvider(), XRDataSourceType.All, customQueryValidator, dataDirectoryPatchingService) {
					RepositoryItemsProvider = repositoryItemsProvider,
					Options = sqlWizardOptions,
					EFOptions = efOptions
				};
				IWizardCustomizationService serv = designerHost.GetService(typeof(IWizardCustomizationService)) as IWizardCustomizationService;
				var dataSourceModel = new XtraReportModel();
				// When exactly one data source type is available, the model is preset to it and
				// the wizard starts on that type's next page. That page depends on whether any SQL
				// connections exist, so the type choice page is skipped. The customization service
				// then gets its turn after the extended object constructor page view is
				// registered.
				if(runner.Run(wizardClientUi, dataSourceModel, customization => {
					var availableDataSourceTypes = (DataSourceTypes)customization.Resolve(typeof(DataSourceTypes));
					if(availableDataSourceTypes.Count == 1) {
						var availableConnections = (System.Collections.Generic.IEnumerable<DevExpress.DataAccess.Sql.SqlDataConnection>)customization.Resolve(typeof(System.Collections.Generic.IEnumerable<DevExpress.DataAccess.Sql.SqlDataConnection>));
						DataSourceType theOnlySupportedDataSourceType = availableDataSourceTypes.First();
						dataSourceModel.DataSourceType = theOnlySupportedDataSourceType;
						customization.StartPage = DataSourceTypeHelper.GetNextPageType<DataSourceModel>(theOnlySupportedDataSourceType, availableConnections.Any());
					}
					customization.RegisterPageView<IChooseObjectConstructorPageView, ChooseObjectConstructorPageViewEx>();
					serv.CustomizeDataSourceWizardSafely(customization);
				})) {
					// Runs only when the wizard completes successfully. The connection is saved if
					// required before the data source object is created.
					DevExpress.DataAccess.Wizard.DataComponentCreator.SaveConnectionIfShould((IDataComponentModelWithConnection)runner.WizardModel, connectionStorage);
					object dataSource;
					string dataMember;
					serv.CreateDataSourceSafely(runner.WizardModel, out dataSource, out dataMember);
					DesignerTransaction dtr = designerHost.CreateTransaction();
					try {
						// Component data sources are added to the designer container. Other data
						// source objects are only bound below.
						if(dataSource is IComponent) designerHost.Container.Add((IComponent)dataSource);
						// The sparkline executor invokes this command with a sparkline among its
						// arguments. When such an IDataContainer is passed, both its DataSource
						// and DataMember are set.
						IDataContainer iDataContainer = GetParameter<IDataContainer>(null);
						if(iDataContainer != null) {
							// Setting values through property descriptors, rather than direct
							// assignment, goes through the designer's property change path.
							TypeDescriptor.GetProperties(iDataContainer)["DataSource"].SetValue(iDataContainer, dataSource);
							TypeDescriptor.GetProperties(iDataContainer)["DataMember"].SetValue(iDataContainer, dataMember);
						}
					} catch {
						// An exception while adding or binding is caught here, not rethrown, and
						// the transaction is cancelled.
						dtr.Cancel();
					} finally {
						dtr.Commit();
					}
				}
			}
		}
		/// <summary>
		/// All steps run in one transaction: changing notification, creating the field, siting it
		/// in the container, adding it to the collection, selecting it, opening the
		/// CalculatedFields editor, then the changed notification. The commit in finally runs even
		/// if a step throws.
		/// </summary>
		void AddCalculatedField() {
			string description = string.Format("Add {0} object", typeof(CalculatedField).Name);
			DesignerTransaction dtr = designerHost.CreateTransaction(description);
			try {
				PropertyDescriptor prop = XRAccessor.GetPropertyDescriptor(RootReport, "CalculatedFields");
				changeServ.OnComponentChanging(RootReport, prop);
				CalculatedField field = new CalculatedField();
				DesignToolHelper.AddToContainer(designerHost, field);
				RootReport.CalculatedFields.Add(field);
				selectionServ.SetSelectedComponents(new[] { field });
				// The collection editor opens while the transaction is still open.
				EditorContextHelper.EditValue(designerHost.GetDesigner(RootReport), RootReport, "CalculatedFields");
				changeServ.OnComponentChanged(RootReport, prop, null, null);
			} finally {
				dtr.Commit();
			}
		}
		/// <summary>
		/// The parameter and dialog are set up before any transaction. Cancelling the dialog
		/// therefore leaves the report and container untouched.
		/// </summary>
		void AddParameter() {
			INameCreationService nameService = designerHost.GetService<INameCreationService>();
			IContainer container = designerHost.GetService<IContainer>();
			IExtensionsProvider host = (IExtensionsProvider)designerHost.RootComponent;
			ReportDesigner designer = (ReportDesigner)designerHost.GetDesigner(designerHost.RootComponent);
			using(NewParameterEditorForm newParameterEditorForm = designer.CreateNewParameterEditorForm()) {
				Parameter parameter = new Parameter();
				// The presenter instance is not stored. It is created with the parameter, the form
				// and the naming and container services before the dialog is shown.
				new NewParameterEditorPresenter(parameter, newParameterEditorForm, nameService, container, host);
				if(newParameterEditorForm.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
					string description = string.Format("Add {0} object", typeof(Parameter).Name);
					DesignerTransaction dtr = designerHost.CreateTransaction(description);
					try {
						PropertyDescriptor prop = XRAccessor.GetPropertyDescriptor(RootReport, "Parameters");
						changeServ.OnComponentChanging(RootReport, prop);
						// The parameter is sited under the name chosen in the dialog. It is
						// selected only after the changed notification, unlike the calculated
						// field path.
						DesignToolHelper.AddToContainer(designerHost, parameter, parameter.Name);
						RootReport.Parameters.Add(parameter);
						changeServ.OnComponentChanged(RootReport, prop, null, null);
						selectionServ.SetSelectedComponents(new[] { parameter });
					} finally {
						dtr.Commit();
					}
				}
			}
		}
	}
}
