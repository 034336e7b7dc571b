/*
 * Sets up a report wizard and two WinForms helpers for it. The generic client passes its services
 * to its data-source wizard base. When asked for its dependencies, it lets the base register
 * first, then adds report-level services and storages. It then maps each wizard page presenter and
 * view interface to a concrete type, and finally raises an internal event so code in the same
 * assembly can add to the container. CheckStateConverter maps between a three-state check box
 * value and a nullable bool. FieldsDataSourceLogic keeps a TreeList of master-detail fields in
 * step with its data, so that nodes the user expanded stay expanded after fields are added or
 * removed.
 */
namespace DevExpress.XtraReports.Wizards {
    using System;
    using System.Collections.Generic;
    using DevExpress.DataAccess;
#pragma warning disable 1591
    using DevExpress.DataAccess.Excel;
    using DevExpress.DataAccess.ObjectBinding;
    using DevExpress.DataAccess.Sql;
    using DevExpress.DataAccess.Sql.DataApi;
    using DevExpress.DataAccess.UI.ObjectBinding;
    using DevExpress.DataAccess.UI.Sql;
    using DevExpress.DataAccess.Wizard.Presenters;
    using DevExpress.DataAccess.Wizard.Services;
    using DevExpress.DataAccess.Wizard.Views;
    using DevExpress.Utils.IoC;
    using DevExpress.XtraReports.UI;
    using DevExpress.DataAccess.Wizard;
    using DevExpress.XtraReports.Wizards.Native;
    using DevExpress.XtraReports.Wizards.Presenters;
    using DevExpress.XtraReports.Wizards.Views;
    using DevExpress.DataAccess.UI.Wizard;
    using System.ComponentModel.Design;
    using DevExpress.DataAccess.Json;
    using DevExpress.DataAccess.UI.EntityFramework;
    using DevExpress.DataAccess.UI.Json;

    /// <summary>
    /// Wizard client whose page set is built for report models; TModel must derive from
    /// XtraReportModel, and that type argument is reused for every page presenter it registers.
    /// </summary>
    public class XtraReportWizardClient<TModel> : ReportDataSourceWizardClientUI<TModel>
        where TModel : XtraReportModel {

        /// <summary>
        /// Each constructor overload adds no state of its own and forwards every argument, in the
        /// same order, to the base constructor with the same parameter list.
        /// </summary>
        public XtraReportWizardClient(IConnectionStorageService connectionStorage, IParameterService parameterService, DevExpress.Entity.ProjectModel.ISolutionTypesProvider solutionTypesProvider, DevExpress.Data.Entity.IConnectionStringsProvider connectionStringsProvider)
            : base(connectionStorage, parameterService, solutionTypesProvider, connectionStringsProvider) {
        }

        public XtraReportWizardClient(IConnectionStorageService connectionStorage, IParameterService parameterService, DevExpress.Entity.ProjectModel.ISolutionTypesProvider solutionTypesProvider, DevExpress.Data.Entity.IConnectionStringsProvider connectionStringsProvider, IDBSchemaProvider dbSchemaProvider, IDBSchemaProviderEx dbSchemaProviderEx)
            : base(connectionStorage, parameterService, solutionTypesProvider, connectionStringsProvider, dbSchemaProvider, dbSchemaProviderEx) {
        }

        public XtraReportWizardClient(IConnectionStorageService connectionStorage, IParameterService parameterService, DevExpress.Entity.ProjectModel.ISolutionTypesProvider solutionTypesProvider, DevExpress.Data.Entity.IConnectionStringsProvider connectionStringsProvider, IDBSchemaProvider dbSchemaProvider, IDBSchemaProviderEx dbSchemaProviderEx, IDataSourceNameCreationService dataSourceNameCreationService, OperationMode operationMode)
            : base(connectionStorage, parameterService, solutionTypesProvider, connectionStringsProvider, dbSchemaProvider, dbSchemaProviderEx, dataSourceNameCreationService, operationMode) {
        }

        public XtraReportWizardClient(IConnectionStorageService connectionStorage, IParameterService parameterService, DevExpress.Entity.ProjectModel.ISolutionTypesProvider solutionTypesProvider, DevExpress.Data.Entity.IConnectionStringsProvider connectionStringsProvider, IDBSchemaProvider dbSchemaProvider, IDBSchemaProviderEx dbSchemaProviderEx, IDataSourceNameCreationService dataSourceNameCreationService, IServiceProvider propertyGridServices, OperationMode operationMode)
            : base(connectionStorage, parameterService, solutionTypesProvider, connectionStringsProvider, dbSchemaProvider, dbSchemaProviderEx, dataSourceNameCreationService, propertyGridServices, operationMode) {
        }

        public XtraReportWizardClient(IConnectionStorageService connectionStorage, IParameterService parameterService, DevExpress.Entity.ProjectModel.ISolutionTypesProvider solutionTypesProvider, DevExpress.Data.Entity.IConnectionStringsProvider connectionStringsProvider, IDBSchemaProvider dbSchemaProvider, IDBSchemaProviderEx dbSchemaProviderEx, IDataSourceNameCreationService dataSourceNameCreationService, IServiceProvider propertyGridServices, OperationMode operationMode, SqlWizardOptions sqlWizardOptions, DevExpress.Data.IDisplayNameProvider displayNameProvider)
            : base(connectionStorage, parameterService, solutionTypesProvider, connectionStringsProvider, dbSchemaProvider, dbSchemaProviderEx, dataSourceNameCreationService, propertyGridServices, operationMode, sqlWizardOptions, displayNameProvider) {
        }

        public XtraReportWizardClient(IConnectionStorageService connectionStorage, IParameterService parameterService, DevExpress.Entity.ProjectModel.ISolutionTypesProvider solutionTypesProvider, DevExpress.Data.Entity.IConnectionStringsProvider connectionStringsProvider, IDBSchemaProvider dbSchemaProvider, IDBSchemaProviderEx dbSchemaProviderEx, IDataSourceNameCreationService dataSourceNameCreationService, IServiceProvider propertyGridServices, OperationMode operationMode, SqlWizardOptions sqlWizardOptions, DevExpress.Data.IDisplayNameProvider displayNameProvider, IExcelSchemaProvider excelSchemaProvider, DataSourceTypes dataSourceTypes)
            : base(connectionStorage, parameterService, solutionTypesProvider, connectionStringsProvider, dbSchemaProvider, dbSchemaProviderEx, dataSourceNameCreationService, propertyGridServices, operationMode, sqlWizardOptions, displayNameProvider, excelSchemaProvider, dataSourceTypes) {
        }

        public XtraReportWizardClient(IConnectionStorageService connectionStorage, IParameterService parameterService, DevExpress.Entity.ProjectModel.ISolutionTypesProvider solutionTypesProvider, DevExpress.Data.Entity.IConnectionStringsProvider connectionStringsProvider, IDBSchemaProvider dbSchemaProvider, IDBSchemaProviderEx dbSchemaProviderEx, IDataSourceNameCreationService dataSourceNameCreationService, IServiceProvider propertyGridServices, OperationMode operationMode, SqlWizardOptions sqlWizardOptions, DevExpress.Data.IDisplayNameProvider displayNameProvider, IExcelSchemaProvider excelSchemaProvider, DataSourceTypes dataSourceTypes, IEnumerable<ProviderLookupItem> dataProviders, ICustomQueryValidator customQueryValidator)
            : base(connectionStorage, parameterService, solutionTypesProvider, connectionStringsProvider, dbSchemaProvider, dbSchemaProviderEx, dataSourceNameCreationService, propertyGridServices, operationMode, sqlWizardOptions, displayNameProvider, excelSchemaProvider, dataSourceTypes, dataProviders, customQueryValidator) {
        }

        /// <summary>
        /// Unlike the neighbouring overloads, this one also takes the option for saving database
        /// credentials and a data-directory patching service, and passes both to the base.
        /// </summary>
        public XtraReportWizardClient(IConnectionStorageService connectionStorage, IParameterService parameterService, DevExpress.Entity.ProjectModel.ISolutionTypesProvider solutionTypesProvider, DevExpress.Data.Entity.IConnectionStringsProvider connectionStringsProvider, IDBSchemaProvider dbSchemaProvider, IDBSchemaProviderEx dbSchemaProviderEx, IDataSourceNameCreationService dataSourceNameCreationService, IServiceProvider propertyGridServices, OperationMode operationMode, SqlWizardOptions sqlWizardOptions, SensitiveInfoSavingBehavior databaseCredentialsSavingOption, DevExpress.Data.IDisplayNameProvider displayNameProvider, IExcelSchemaProvider excelSchemaProvider, DataSourceTypes dataSourceTypes, IEnumerable<ProviderLookupItem> dataProviders, ICustomQueryValidator customQueryValidator, DevExpress.Data.Utils.IDataDirectoryPatchingService dataDirectoryPatchingService)
            : base(connectionStorage, parameterService, solutionTypesProvider, connectionStringsProvider, dbSchemaProvider, dbSchemaProviderEx, dataSourceNameCreationService, propertyGridServices, operationMode, sqlWizardOptions, databaseCredentialsSavingOption, displayNameProvider, excelSchemaProvider, dataSourceTypes, dataProviders, customQueryValidator, dataDirectoryPatchingService) {
        }

        /// <summary>
        /// Takes a DataSourceWizardSettings object where other overloads take SqlWizardOptions, and
        /// has no data provider list; the base receives exactly these arguments.
        /// </summary>
        public XtraReportWizardClient(IConnectionStorageService connectionStorage, IParameterService parameterService, DevExpress.Entity.ProjectModel.ISolutionTypesProvider solutionTypesProvider, DevExpress.Data.Entity.IConnectionStringsProvider connectionStringsProvider, IDBSchemaProvider dbSchemaProvider, IDBSchemaProviderEx dbSchemaProviderEx, IDataSourceNameCreationService dataSourceNameCreationService, IServiceProvider propertyGridServices, OperationMode operationMode, DataSourceWizardSettings wizardSettings, DevExpress.Data.IDisplayNameProvider displayNameProvider, IExcelSchemaProvider excelSchemaProvider, DataSourceTypes dataSourceTypes, ICustomQueryValidator customQueryValidator, DevExpress.Data.Utils.IDataDirectoryPatchingService dataDirectoryPatchingService)
            : base(connectionStorage, parameterService, solutionTypesProvider, connectionStringsProvider, dbSchemaProvider, dbSchemaProviderEx, dataSourceNameCreationService, propertyGridServices, operationMode, wizardSettings, displayNameProvider, excelSchemaProvider, dataSourceTypes, customQueryValidator, dataDirectoryPatchingService) {
        }

        /// <summary>
        /// Read once, inside RegisterDependencies; set it before that call, because a null value
        /// there makes the container get a new default ReportWizardSettings instead.
        /// </summary>
        public ReportWizardSettings ReportWizardSettings { get; set; }
        /// <summary>
        /// Like ReportWizardSettings, this is read during RegisterDependencies, and a null value is
        /// replaced by a new DataSourceFactory at that point.
        /// </summary>
        public IDataSourceFactory DataSourceFactory { get; set; }

        /// <summary>
        /// Raised as the last step of RegisterDependencies, after the base registrations and all
        /// those below. Handlers get this client and the container with everything already in it.
        /// Being internal, only code in this assembly can subscribe.
        /// </summary>
        internal event Action<XtraReportWizardClient<TModel>, IntegrityContainer> DependenciesRegistered;

        /// <summary>
        /// Order matters: base.RegisterDependencies runs first, so the data-source services it adds
        /// are in the container before the report pages that use them are registered here.
        /// </summary>
        public override void RegisterDependencies(IntegrityContainer container) {
            base.RegisterDependencies(container);

            // Registers the caller's settings object if one was set, otherwise a fresh default
            // one. Either way, the container holds that one instance rather than building a new
            // one per request.
            container.RegisterInstance(ReportWizardSettings ?? new ReportWizardSettings());
            // Registered under the interface type, so anything asking for IDataSourceFactory
            // receives this instance, either the one from the property or a new default one.
            container.RegisterInstance<IDataSourceFactory>(DataSourceFactory ?? new DataSourceFactory());
            // A new repository is built by the factory on every call to this method and registered
            // as a single instance for that container.
            container.RegisterInstance<Labels.ILabelProductRepository>(new Labels.LabelProductRepositoryFactory().Create());

            // Storage and cache services are mapped from interface to implementation, so the
            // container builds the concrete class when a page or presenter asks for the interface.
            container.RegisterType<DevExpress.XtraReports.Wizards.Templates.ITemplateStorage, DevExpress.XtraReports.Wizards.Templates.TemplateStorage>();
            container.RegisterType<IColumnInfoCache, ColumnInfoCache>();
            container.RegisterType<DevExpress.XtraReports.Wizards.ColorSchemes.IColorSchemeStorage, DevExpress.XtraReports.Wizards.ColorSchemes.ColorSchemeStorage>();

            // Report-specific presenters are registered under their own types, so the container
            // can construct them with their dependencies when the wizard moves to that page.
            container.RegisterType<ChooseReportTypePage<TModel>>();
            container.RegisterType<Native.LayoutChooseReportTypePage<TModel>>();
            container.RegisterType<SelectLabelTypePage<TModel>>();
            container.RegisterType<CustomizeLabelPage<TModel>>();
            container.RegisterType<SelectColumnsPage<TModel>>();
            container.RegisterType<MasterDetailSelectDataMembersPage<TModel>>();
            container.RegisterType<MasterDetailAddGroupingLevelPage<TModel>>();
            container.RegisterType<MasterDetailChooseSummaryOptionsPage<TModel>>();
            container.RegisterType<MultiQuerySelectFieldsPage<TModel>>();
            container.RegisterType<AddGroupingLevelPage<TModel>>();
            container.RegisterType<ChooseSummaryOptionsPage<TModel>>();
            container.RegisterType<ChooseReportLayoutPage<TModel>>();
            container.RegisterType<ChooseReportStylePage<TModel>>();
            container.RegisterType<SetReportTitlePage<TModel>>();
            container.RegisterType<ChooseReportTemplatePage<TModel>>();
            container.RegisterType<Native.LayoutChooseReportTemplatePage<TModel>>();
            container.RegisterType<ConfigureReportTemplateQueryPage<TModel>>();
            container.RegisterType<SelectReportTemplateDataMemberPage<TModel>>();
            container.RegisterType<MapReportTemplateFieldsPage<TModel>>();
            container.RegisterType<SpecifyReportTemplateOptionsPage<TModel>>();
            container.RegisterType<ConfigureReportPageSettingsPage<TModel>>();
            container.RegisterType<ChooseReportColorSchemePage<TModel>>();
            // From here the mappings redirect the shared data-source page types to report-specific
            // Ex subclasses. A request for the base page type, for example
            // ChooseConnectionPage<TModel>, yields the Ex version instead.
            container.RegisterType<ChooseDataSourceTypePage<TModel>, ChooseDataSourceTypePageEx<TModel>>();
            container.RegisterType<ChooseConnectionPage<TModel>, ChooseConnectionPageEx<TModel>>();
            container.RegisterType<ConnectionPropertiesPage<TModel>, ConnectionPropertiesPageEx<TModel>>();
            container.RegisterType<SaveConnectionPage<TModel>, SaveConnectionPageEx<TModel>>();
            container.RegisterType<ConfigureSqlParametersPage<TModel>, ConfigureSqlParametersPageEx<TModel>>();
            container.RegisterType<MultiQueryConfigureParametersPage<TModel>, MultiQueryConfigureParametersPageEx<TModel>>();
            container.RegisterType<ConfigureEFStoredProceduresPage<TModel>, ConfigureEFStoredProceduresPageEx<TModel>>();
            container.RegisterType<ConfigureEFConnectionStringPage<TModel>, ConfigureEFConnectionStringPageEx<TModel>>();
            container.RegisterType<ChooseEFConnectionStringPage<TModel>, ChooseEFConnectionStringPageEx<TModel>>();
            container.RegisterType<ChooseEFDataMemberPage<TModel>, ChooseEFDataMemberPageEx<TModel>>();
            container.RegisterType<ConfigureEFFiltersPage<TModel>, ConfigureEFFiltersPageEx<TModel>>();
            container.RegisterType<ConfigureQueryPage<TModel>, ConfigureQueryPageEx<TModel>>();
            container.RegisterType<MultiQueryConfigurePage<TModel>, MultiQueryConfigurePageEx<TModel>>();
            container.RegisterType<ChooseObjectTypePage<TModel>, ChooseObjectTypePageEx<TModel>>();
            container.RegisterType<ChooseObjectMemberPage<TModel>, ChooseObjectMemberPageEx<TModel>>();
            container.RegisterType<ObjectMemberParametersPage<TModel>, ObjectMemberParametersPageEx<TModel>>();
            container.RegisterType<ChooseObjectBindingModePage<TModel>, ChooseObjectBindingModePageEx<TModel>>();
            container.RegisterType<ChooseObjectConstructorPage<TModel>, ChooseObjectConstructorPageEx<TModel>>();
            container.RegisterType<ObjectConstructorParametersPage<TModel>, ObjectConstructorParametersPageEx<TModel>>();
            container.RegisterType<ConfigureExcelFileColumnsPage<TModel>, ConfigureExcelFileColumnsPageEx<TModel>>();
            // The Ex type here is named with its full namespace path, so this presenter from
            // XtraReports.Wizards.Presenters is the one bound to the base page type.
            container.RegisterType<ChooseXPObjectSourceConnectionPage<TModel>, XtraReports.Wizards.Presenters.ChooseXPObjectSourceConnectionPageEx<TModel>>();
            container.RegisterType<ConfigureXPObjectSourceConnectionPropertiesPage<TModel>, ConfigureXPObjectSourceConnectionPropertiesPageEx<TModel>>();
            container.RegisterType<SaveXPObjectSourceConnectionPage<TModel>, SaveXPObjectSourceConnectionPageEx<TModel>>();
            // The JSON schema page follows the same pattern as the preceding mappings: the base
            // page type resolves to its Ex subclass.
            container.RegisterType<ChooseJsonSchemaPage<TModel>, ChooseJsonSchemaPageEx<TModel>>();

            // View mappings start here. Each view interface a presenter depends on is bound to a
            // concrete WinForms view. The data-source type view is bound to a report-specific Ex
            // view, not the shared one.
            container.RegisterType<IChooseDataSourceTypePageView, Views.ChooseReportDataSourceTypePageViewEx>();
            container.RegisterType<IChooseReportTypePageView, Views.ChooseReportTypePageView>();
            container.RegisterType<ISelectLabelTypePageView, Views.SelectLabelTypePageView>();
            container.RegisterType<ICustomizeLabelPageView, Views.CustomizeLabelPageView>();
            container.RegisterType<ISelectColumnsPageView, Views.SelectColumnsPageView>();
            container.RegisterType<IMasterDetailSelectDataMembersPageView, Views.MasterDetailSelectDataMembersPageView>();
            container.RegisterType<IMasterDetailAddGroupingLevelPageView, Views.MasterDetailAddGroupingLevelPageView>();
            container.RegisterType<IMasterDetailChooseSummaryOptionsPageView, Views.MasterDetailChooseSummaryOptionsPageView>();
            container.RegisterType<IMultiQuerySelectFieldsPageView, Views.MultiQuerySelectFieldsPageView>();
            container.RegisterType<IAddGroupingLevelPageView, Views.AddGroupingLevelPageView>();
            container.RegisterType<IChooseSummaryOptionsPageView, Views.ChooseSummaryOptionsPageView>();
            container.RegisterType<IChooseReportLayoutPageView, Views.ChooseReportLayoutPageView>();
            container.RegisterType<IChooseReportStylePageView, Views.ChooseReportStylePageView>();
            container.RegisterType<ISetReportTitlePageView, Views.SetReportTitlePageView>();
            // The object constructor view is the other data-source view mapped to an Ex class,
            // placed among the report page views.
            container.RegisterType<IChooseObjectConstructorPageView, Views.ChooseObjectConstructorPageViewEx>();
            container.RegisterType<IChooseReportTemplatePageView, Views.ChooseReportTemplatePageView>();
            container.RegisterType<IConfigureReportTemplateQueryPageView, Views.ConfigureReportTemplateQueryPageView>();
            container.RegisterType<ISelectReportTemplateDataMemberPageView, Views.SelectReportTemplateDataMemberPageView>();
            container.RegisterType<IMapReportTemplateFieldsPageView, Views.MapReportTemplateFieldsPageView>();
            container.RegisterType<ISpecifyReportTemplateOptionsPageView, Views.SpecifyReportTemplateOptionsPageView>();
            container.RegisterType<IConfigureReportPageSettingsPageView, Views.ConfigureReportPageSettingsPageView>();
            container.RegisterType<IChooseReportColorSchemePageView, Views.ChooseReportColorSchemePageView>();


            // The null-conditional call skips the event when nobody has subscribed. It runs last,
            // so handlers see the complete set of registrations.
            DependenciesRegistered?.Invoke(this, container);
        }
    }

    /// <summary>
    /// Static helpers that turn a three-state check box value into bool? and back. The two methods
    /// are inverses for the three CheckState values.
    /// </summary>
    class CheckStateConverter {
        /// <summary>
        /// Checked gives true and Unchecked gives false. Every other value, including Indeterminate
        /// and any undefined number cast to CheckState, falls to the default branch and gives null.
        /// </summary>
        public static bool? ToNullableBool(System.Windows.Forms.CheckState checkState)
        {
            switch (checkState) {
                case System.Windows.Forms.CheckState.Checked:
                    return true;
                case System.Windows.Forms.CheckState.Unchecked:
                    return false;
                default:
                    return null;
            }
        }
        /// <summary>
        /// null gives Indeterminate, true gives Checked and false gives Unchecked. So
        /// FromNullableBool(ToNullableBool(s)) returns s for each of Checked, Unchecked and
        /// Indeterminate.
        /// </summary>
        public static System.Windows.Forms.CheckState FromNullableBool(bool? nullableBool)
        {
            // The local is fixed at true. The comparison below is a lifted bool? == bool test,
            // reached only after null has been handled, so it simply asks whether the value is
            // true.
            bool goodBehavior = true;
            if (nullableBool == null)
                return System.Windows.Forms.CheckState.Indeterminate;
            if (nullableBool == goodBehavior)
                return System.Windows.Forms.CheckState.Checked;
            else return System.Windows.Forms.CheckState.Unchecked;
        }
    }

    /// <summary>
    /// Binds a TreeList to master-detail field models. Edits to the field list are done through an
    /// action wrapped by OnAddFields or OnRemoveFields, which rebinds the tree without losing which
    /// nodes were open.
    /// </summary>
    class FieldsDataSourceLogic {

        /// <summary>
        /// Node visitor that records the key of each node that is expanded and also has children.
        /// Expanded leaves are left out because there is nothing to re-expand.
        /// </summary>
        class OperationSaveExpanded : DevExpress.XtraTreeList.Nodes.Operations.TreeListOperation {
            List<int> expandedIDs = new List<int>();

            public override void Execute(DevExpress.XtraTreeList.Nodes.TreeListNode node) {
                // The key field value is unboxed straight to int, so the tree's KeyFieldName must
                // hold int values; any other boxed type throws InvalidCastException here.
                if(node.HasChildren && node.Expanded)
                    expandedIDs.Add((int)node.GetValue(node.TreeList.KeyFieldName));
            }

            /// <summary>
            /// Hands out the operation's own list, not a snapshot. Callers read it after the node
            /// iteration has finished filling it.
            /// </summary>
            public IEnumerable<int> ExpandedIDs { get { return this.expandedIDs; } }
        }

        DevExpress.XtraTreeList.TreeList treeList;
        /// <summary>
        /// Callback supplied by the owner. It is run whenever the user checks or unchecks a node,
        /// and may be null.
        /// </summary>
        Action fieldsCheckedChanged;

        /// <summary>
        /// Subscribes to AfterCheckNode at construction, so check changes reach the callback from
        /// the start, even before Initialize binds any data.
        /// </summary>
        public FieldsDataSourceLogic(DevExpress.XtraTreeList.TreeList treeList, Action fieldsCheckedChanged) {
            this.treeList = treeList;
            this.fieldsCheckedChanged = fieldsCheckedChanged;
            this.treeList.AfterCheckNode += this.OnAfterCheckNode;
        }

        /// <summary>
        /// Existing nodes are cleared before the new collection is bound, so nodes from an earlier
        /// list are not left in the tree.
        /// </summary>
        public void Initialize(IEnumerable<Presenters.MasterDetailFieldModel> availableFields) {
            this.treeList.Nodes.Clear();
            this.treeList.DataSource = availableFields;
        }

        /// <summary>
        /// BeginUpdate and EndUpdate wrap the whole edit so the tree redraws once. The added field
        /// is selected after the expanded state is restored, because RestoreState collapses
        /// everything first and would otherwise close the node just opened.
        /// </summary>
        public void OnAddFields(Action action, Presenters.MasterDetailFieldModel field) {
            this.treeList.BeginUpdate();
            this.DoWithExpandedStateSaved(action);
            SelectAndExpandNode(field);
            this.treeList.EndUpdate();
        }

        /// <summary>
        /// Same sequence as OnAddFields but with no node to focus afterwards, since a removed field
        /// has no node left to select.
        /// </summary>
        public void OnRemoveFields(Action action) {
            this.treeList.BeginUpdate();
            this.DoWithExpandedStateSaved(action);
            this.treeList.EndUpdate();
        }

        /// <summary>
        /// Finds the node whose bound record is the given field, compared with ==. When no node
        /// matches, for example for a field not in the bound list, the method does nothing.
        /// </summary>
        internal void SelectAndExpandNode(Presenters.MasterDetailFieldModel field) {
            var node = this.treeList.FindNode(x => this.treeList.GetDataRecordByNode(x) == field);
            if(node != null) {
                node.Expand();
                this.treeList.SetFocusedNode(node);
            }
        }
        /// <summary>
        /// The steps must run in this order. Expanded keys are recorded while the old nodes still
        /// exist, the action changes the data, RefreshDataSource rebuilds the nodes from it, and
        /// only then can expansion be applied to the new nodes.
        /// </summary>
        void DoWithExpandedStateSaved(Action action) {
            var save = SaveState();
            action();
            this.treeList.RefreshDataSource();
            RestoreState(save);
        }

        /// <summary>
        /// Walks every node through NodesIterator and returns the keys of the expanded parent nodes
        /// found.
        /// </summary>
        IEnumerable<int> SaveState() {
            OperationSaveExpanded op = new OperationSaveExpanded();
            this.treeList.NodesIterator.DoOperation(op);
            return op.ExpandedIDs;
        }

        /// <summary>
        /// Collapses the whole tree, then re-expands each saved key that still has a node. For
        /// example, if keys 3 and 7 were expanded and the field with key 7 was removed,
        /// FindNodeByKeyID(7) returns null and only node 3 opens again.
        /// </summary>
        void RestoreState(IEnumerable<int> expandedState) {
            this.treeList.CollapseAll();
            foreach(var id in expandedState) {
                var node = this.treeList.FindNodeByKeyID(id);
                if(node != null) {
                    node.Expanded = true;
                }
            }
        }

        /// <summary>
        /// Forwards each node check change to the owner's callback without passing the node or its
        /// state, so the owner must read the checked fields itself.
        /// </summary>
        void OnAfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e) {
            if(this.fieldsCheckedChanged != null)
                this.fieldsCheckedChanged();
        }
    }
#pragma warning restore 1591
}
