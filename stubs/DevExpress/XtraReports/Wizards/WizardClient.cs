// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The data source wizard's client for reports.
using System;
using DevExpress.Data.Entity;
using DevExpress.DataAccess.Excel;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Entity.ProjectModel;

namespace DevExpress.XtraReports.Wizards
{
    /// <summary>The data source wizard's client for reports: it keeps what it is given for the wizard's pages.</summary>
    public class ReportDataSourceWizardClientUI<TModel>
    {
        public ReportDataSourceWizardClientUI(IConnectionStorageService connectionStorage, IParameterService parameterService, ISolutionTypesProvider solutionTypesProvider, IConnectionStringsProvider connectionStringsProvider, IDBSchemaProvider dbSchemaProvider, IDBSchemaProviderEx dbSchemaProviderEx, IDataSourceNameCreationService dataSourceNameCreationService, IServiceProvider propertyGridServices, OperationMode operationMode, DataSourceWizardSettings wizardSettings, DevExpress.Data.IDisplayNameProvider displayNameProvider, IExcelSchemaProvider excelSchemaProvider, DataSourceTypes dataSourceTypes, ICustomQueryValidator customQueryValidator, DevExpress.Data.Utils.IDataDirectoryPatchingService dataDirectoryPatchingService)
        {
            ConnectionStorage = connectionStorage;
            ParameterService = parameterService;
            SolutionTypesProvider = solutionTypesProvider;
            ConnectionStringsProvider = connectionStringsProvider;
            DBSchemaProvider = dbSchemaProvider;
            DBSchemaProviderEx = dbSchemaProviderEx;
            DataSourceNameCreationService = dataSourceNameCreationService;
            PropertyGridServices = propertyGridServices;
            OperationMode = operationMode;
            WizardSettings = wizardSettings;
            DisplayNameProvider = displayNameProvider;
            ExcelSchemaProvider = excelSchemaProvider;
            DataSourceTypes = dataSourceTypes;
            CustomQueryValidator = customQueryValidator;
            DataDirectoryPatchingService = dataDirectoryPatchingService;
        }

        public IConnectionStorageService ConnectionStorage { get; }
        public IParameterService ParameterService { get; }
        public ISolutionTypesProvider SolutionTypesProvider { get; }
        public IConnectionStringsProvider ConnectionStringsProvider { get; }
        public IDBSchemaProvider DBSchemaProvider { get; }
        public IDBSchemaProviderEx DBSchemaProviderEx { get; }
        public IDataSourceNameCreationService DataSourceNameCreationService { get; }
        public IServiceProvider PropertyGridServices { get; set; }
        public OperationMode OperationMode { get; }
        public DataSourceWizardSettings WizardSettings { get; }
        public DevExpress.Data.IDisplayNameProvider DisplayNameProvider { get; }
        public IExcelSchemaProvider ExcelSchemaProvider { get; }
        public DataSourceTypes DataSourceTypes { get; set; }
        public ICustomQueryValidator CustomQueryValidator { get; set; }
        public DevExpress.Data.Utils.IDataDirectoryPatchingService DataDirectoryPatchingService { get; }
        public SqlWizardOptions Options { get; set; }
        public EFWizardOptions EFOptions { get; set; }
        public IRepositoryItemsProvider RepositoryItemsProvider { get; set; }
    }
}
