// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The report wizard's client (what it registers for the wizard's pages), its settings and storages.
using System;
using System.Collections.Generic;
using DevExpress.Data.Entity;
using DevExpress.DataAccess.Excel;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.UI.Sql;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Entity.ProjectModel;
using DevExpress.Utils.IoC;

namespace DevExpress.XtraReports.Wizards
{
    /// <summary>Settings of the report wizard.</summary>
    public class ReportWizardSettings
    {
        public bool UseMasterDetailReportWizard { get; set; }
    }

    /// <summary>Remembers the columns of data members the wizard has read.</summary>
    public interface IColumnInfoCache { }

    public class ColumnInfoCache : IColumnInfoCache { }

    /// <summary>
    /// The data source wizard's client for reports: it keeps what it is given and registers it
    /// in the wizard's container for the pages.
    /// </summary>
    public class ReportDataSourceWizardClientUI<TModel> : IWizardClient
    {
        public ReportDataSourceWizardClientUI(IConnectionStorageService connectionStorage, IParameterService parameterService, ISolutionTypesProvider solutionTypesProvider, IConnectionStringsProvider connectionStringsProvider)
            : this(connectionStorage, parameterService, solutionTypesProvider, connectionStringsProvider, null, null) { }
        public ReportDataSourceWizardClientUI(IConnectionStorageService connectionStorage, IParameterService parameterService, ISolutionTypesProvider solutionTypesProvider, IConnectionStringsProvider connectionStringsProvider, IDBSchemaProvider dbSchemaProvider, IDBSchemaProviderEx dbSchemaProviderEx)
            : this(connectionStorage, parameterService, solutionTypesProvider, connectionStringsProvider, dbSchemaProvider, dbSchemaProviderEx, null, OperationMode.Both) { }
        public ReportDataSourceWizardClientUI(IConnectionStorageService connectionStorage, IParameterService parameterService, ISolutionTypesProvider solutionTypesProvider, IConnectionStringsProvider connectionStringsProvider, IDBSchemaProvider dbSchemaProvider, IDBSchemaProviderEx dbSchemaProviderEx, IDataSourceNameCreationService dataSourceNameCreationService, OperationMode operationMode)
            : this(connectionStorage, parameterService, solutionTypesProvider, connectionStringsProvider, dbSchemaProvider, dbSchemaProviderEx, dataSourceNameCreationService, null, operationMode) { }
        public ReportDataSourceWizardClientUI(IConnectionStorageService connectionStorage, IParameterService parameterService, ISolutionTypesProvider solutionTypesProvider, IConnectionStringsProvider connectionStringsProvider, IDBSchemaProvider dbSchemaProvider, IDBSchemaProviderEx dbSchemaProviderEx, IDataSourceNameCreationService dataSourceNameCreationService, IServiceProvider propertyGridServices, OperationMode operationMode)
            : this(connectionStorage, parameterService, solutionTypesProvider, connectionStringsProvider, dbSchemaProvider, dbSchemaProviderEx, dataSourceNameCreationService, propertyGridServices, operationMode, SqlWizardOptions.None, null) { }
        public ReportDataSourceWizardClientUI(IConnectionStorageService connectionStorage, IParameterService parameterService, ISolutionTypesProvider solutionTypesProvider, IConnectionStringsProvider connectionStringsProvider, IDBSchemaProvider dbSchemaProvider, IDBSchemaProviderEx dbSchemaProviderEx, IDataSourceNameCreationService dataSourceNameCreationService, IServiceProvider propertyGridServices, OperationMode operationMode, SqlWizardOptions sqlWizardOptions, DevExpress.Data.IDisplayNameProvider displayNameProvider)
            : this(connectionStorage, parameterService, solutionTypesProvider, connectionStringsProvider, dbSchemaProvider, dbSchemaProviderEx, dataSourceNameCreationService, propertyGridServices, operationMode, sqlWizardOptions, displayNameProvider, null, null) { }
        public ReportDataSourceWizardClientUI(IConnectionStorageService connectionStorage, IParameterService parameterService, ISolutionTypesProvider solutionTypesProvider, IConnectionStringsProvider connectionStringsProvider, IDBSchemaProvider dbSchemaProvider, IDBSchemaProviderEx dbSchemaProviderEx, IDataSourceNameCreationService dataSourceNameCreationService, IServiceProvider propertyGridServices, OperationMode operationMode, SqlWizardOptions sqlWizardOptions, DevExpress.Data.IDisplayNameProvider displayNameProvider, IExcelSchemaProvider excelSchemaProvider, DataSourceTypes dataSourceTypes)
            : this(connectionStorage, parameterService, solutionTypesProvider, connectionStringsProvider, dbSchemaProvider, dbSchemaProviderEx, dataSourceNameCreationService, propertyGridServices, operationMode, sqlWizardOptions, displayNameProvider, excelSchemaProvider, dataSourceTypes, null, null) { }
        public ReportDataSourceWizardClientUI(IConnectionStorageService connectionStorage, IParameterService parameterService, ISolutionTypesProvider solutionTypesProvider, IConnectionStringsProvider connectionStringsProvider, IDBSchemaProvider dbSchemaProvider, IDBSchemaProviderEx dbSchemaProviderEx, IDataSourceNameCreationService dataSourceNameCreationService, IServiceProvider propertyGridServices, OperationMode operationMode, SqlWizardOptions sqlWizardOptions, DevExpress.Data.IDisplayNameProvider displayNameProvider, IExcelSchemaProvider excelSchemaProvider, DataSourceTypes dataSourceTypes, IEnumerable<ProviderLookupItem> dataProviders, ICustomQueryValidator customQueryValidator)
            : this(connectionStorage, parameterService, solutionTypesProvider, connectionStringsProvider, dbSchemaProvider, dbSchemaProviderEx, dataSourceNameCreationService, propertyGridServices, operationMode, sqlWizardOptions, default(SensitiveInfoSavingBehavior), displayNameProvider, excelSchemaProvider, dataSourceTypes, dataProviders, customQueryValidator, null) { }
        /// <summary>
        /// This stub takes dataProviders and databaseCredentialsSavingOption but keeps neither, so
        /// they reach neither the client's properties nor the container in RegisterDependencies.
        /// The public client keeps both.
        /// </summary>
        public ReportDataSourceWizardClientUI(IConnectionStorageService connectionStorage, IParameterService parameterService, ISolutionTypesProvider solutionTypesProvider, IConnectionStringsProvider connectionStringsProvider, IDBSchemaProvider dbSchemaProvider, IDBSchemaProviderEx dbSchemaProviderEx, IDataSourceNameCreationService dataSourceNameCreationService, IServiceProvider propertyGridServices, OperationMode operationMode, SqlWizardOptions sqlWizardOptions, SensitiveInfoSavingBehavior databaseCredentialsSavingOption, DevExpress.Data.IDisplayNameProvider displayNameProvider, IExcelSchemaProvider excelSchemaProvider, DataSourceTypes dataSourceTypes, IEnumerable<ProviderLookupItem> dataProviders, ICustomQueryValidator customQueryValidator, DevExpress.Data.Utils.IDataDirectoryPatchingService dataDirectoryPatchingService)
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
            Options = sqlWizardOptions;
            DisplayNameProvider = displayNameProvider;
            ExcelSchemaProvider = excelSchemaProvider;
            DataSourceTypes = dataSourceTypes;
            CustomQueryValidator = customQueryValidator;
            DataDirectoryPatchingService = dataDirectoryPatchingService;
        }
        public ReportDataSourceWizardClientUI(IConnectionStorageService connectionStorage, IParameterService parameterService, ISolutionTypesProvider solutionTypesProvider, IConnectionStringsProvider connectionStringsProvider, IDBSchemaProvider dbSchemaProvider, IDBSchemaProviderEx dbSchemaProviderEx, IDataSourceNameCreationService dataSourceNameCreationService, IServiceProvider propertyGridServices, OperationMode operationMode, DataSourceWizardSettings wizardSettings, DevExpress.Data.IDisplayNameProvider displayNameProvider, IExcelSchemaProvider excelSchemaProvider, DataSourceTypes dataSourceTypes, ICustomQueryValidator customQueryValidator, DevExpress.Data.Utils.IDataDirectoryPatchingService dataDirectoryPatchingService)
            : this(connectionStorage, parameterService, solutionTypesProvider, connectionStringsProvider, dbSchemaProvider, dbSchemaProviderEx, dataSourceNameCreationService, propertyGridServices, operationMode, SqlWizardOptions.None, default(SensitiveInfoSavingBehavior), displayNameProvider, excelSchemaProvider, dataSourceTypes, null, customQueryValidator, dataDirectoryPatchingService)
        {
            WizardSettings = wizardSettings;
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
        public SqlWizardOptions Options { get; set; }
        public EFWizardOptions EFOptions { get; set; }
        public DevExpress.Data.IDisplayNameProvider DisplayNameProvider { get; }
        public IExcelSchemaProvider ExcelSchemaProvider { get; }
        public DataSourceTypes DataSourceTypes { get; set; }
        public ICustomQueryValidator CustomQueryValidator { get; set; }
        public DevExpress.Data.Utils.IDataDirectoryPatchingService DataDirectoryPatchingService { get; }
        public DataSourceWizardSettings WizardSettings { get; }
        public IRepositoryItemsProvider RepositoryItemsProvider { get; set; }

        /// <summary>Registers what the client was given (the parts it was not given stay unregistered).</summary>
        public virtual void RegisterDependencies(IntegrityContainer container)
        {
            if (ConnectionStorage != null) container.RegisterInstance(ConnectionStorage);
            if (ParameterService != null) container.RegisterInstance(ParameterService);
            if (SolutionTypesProvider != null) container.RegisterInstance(SolutionTypesProvider);
            if (ConnectionStringsProvider != null) container.RegisterInstance(ConnectionStringsProvider);
            if (DBSchemaProvider != null) container.RegisterInstance(DBSchemaProvider);
            if (DBSchemaProviderEx != null) container.RegisterInstance(DBSchemaProviderEx);
            if (DataSourceNameCreationService != null) container.RegisterInstance(DataSourceNameCreationService);
            if (DisplayNameProvider != null) container.RegisterInstance(DisplayNameProvider);
            if (ExcelSchemaProvider != null) container.RegisterInstance(ExcelSchemaProvider);
            if (DataSourceTypes != null) container.RegisterInstance(DataSourceTypes);
            if (CustomQueryValidator != null) container.RegisterInstance(CustomQueryValidator);
            if (DataDirectoryPatchingService != null) container.RegisterInstance(DataDirectoryPatchingService);
            if (WizardSettings != null) container.RegisterInstance(WizardSettings);
            if (RepositoryItemsProvider != null) container.RegisterInstance(RepositoryItemsProvider);
            container.RegisterInstance(OperationMode);
            container.RegisterInstance(Options);
            container.RegisterInstance(EFOptions);
        }
    }
}

namespace DevExpress.XtraReports.Wizards.Templates
{
    /// <summary>The report templates the wizard offers.</summary>
    public interface ITemplateStorage { }

    public class TemplateStorage : ITemplateStorage { }

    /// <summary>A field of a template as the query page lists it.</summary>
    public class TemplateFieldInfo
    {
        public string DisplayName { get; set; }
        public Type Type { get; set; }
    }
}

namespace DevExpress.XtraReports.Wizards.ColorSchemes
{
    /// <summary>The color schemes the wizard offers.</summary>
    public interface IColorSchemeStorage { }

    public class ColorSchemeStorage : IColorSchemeStorage { }
}
