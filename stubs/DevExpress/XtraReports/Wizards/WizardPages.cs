// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The report wizard's pages (and its versions of the data source wizard's pages) with their view
// interfaces and views; the stand-in's pages and views show nothing.
using System;
using System.Collections.Generic;
using DevExpress.Data.Entity;
using DevExpress.Data.XtraReports.DataProviders;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.UI.Wizard.Views;
using DevExpress.DataAccess.Wizard;
using DevExpress.DataAccess.Wizard.Presenters;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Entity.ProjectModel;
using DevExpress.XtraReports.Wizards.Views;

namespace DevExpress.XtraReports.Wizards.Presenters
{
    /// <summary>
    /// These pages have empty bodies and no base page, unlike DevExpress, where each is a wizard
    /// page presenter that works with its view and the wizard's model.
    /// </summary>
    public class SelectLabelTypePage<TModel> { }
    public class CustomizeLabelPage<TModel> { }
    public class SelectColumnsPage<TModel>
    {
        /// <summary>
        /// Both constructors ignore their arguments, unlike DevExpress, whose pages keep the view
        /// they are given and fill it from the model.
        /// </summary>
        public SelectColumnsPage(ISelectColumnsPageView view) { }
        public SelectColumnsPage(ISelectColumnsPageView view, IColumnInfoCache columnInfoCache) { }
    }
    public class MasterDetailSelectDataMembersPage<TModel> { }
    public class MasterDetailAddGroupingLevelPage<TModel> { }
    public class MasterDetailChooseSummaryOptionsPage<TModel> { }
    public class MultiQuerySelectFieldsPage<TModel> { }
    public class AddGroupingLevelPage<TModel> { }
    public class ChooseSummaryOptionsPage<TModel> { }
    public class ChooseReportLayoutPage<TModel> { }
    public class ChooseReportStylePage<TModel> { }
    public class SetReportTitlePage<TModel> { }
    public class ChooseReportTemplatePage<TModel> { }
    public class ConfigureReportTemplateQueryPage<TModel> { }
    public class SelectReportTemplateDataMemberPage<TModel> { }
    public class MapReportTemplateFieldsPage<TModel> { }
    public class SpecifyReportTemplateOptionsPage<TModel> { }
    public class ConfigureReportPageSettingsPage<TModel> { }
    public class ChooseReportColorSchemePage<TModel> { }

    /// <summary>
    /// Each Ex page adds nothing to its base page, and the Ex constructors below ignore every
    /// argument, where DevExpress's pass them on to the base page.
    /// </summary>
    public class ChooseDataSourceTypePageEx<TModel> : ChooseDataSourceTypePage<TModel> { }
    public class ChooseConnectionPageEx<TModel> : ChooseConnectionPage<TModel> { }
    public class ConnectionPropertiesPageEx<TModel> : ConnectionPropertiesPage<TModel> { }
    public class SaveConnectionPageEx<TModel> : SaveConnectionPage<TModel> { }
    public class ConfigureEFFiltersPageEx<TModel> : ConfigureEFFiltersPage<TModel> { }
    public class ChooseXPObjectSourceConnectionPageEx<TModel> : ChooseXPObjectSourceConnectionPage<TModel> { }
    public class ConfigureXPObjectSourceConnectionPropertiesPageEx<TModel> : ConfigureXPObjectSourceConnectionPropertiesPage<TModel> { }
    public class SaveXPObjectSourceConnectionPageEx<TModel> : SaveXPObjectSourceConnectionPage<TModel> { }
    public class ChooseJsonSchemaPageEx<TModel> : ChooseJsonSchemaPage<TModel> { }
    public class ChooseEFConnectionStringPageEx<TModel> : ChooseEFConnectionStringPage<TModel>
    {
        public ChooseEFConnectionStringPageEx(IChooseEFConnectionStringPageView view, IWizardRunnerContext context, IConnectionStringsProvider connectionStringsProvider, IConnectionStorageService connectionStorageService) { }
    }
    public class ChooseObjectBindingModePageEx<TModel> : ChooseObjectBindingModePage<TModel>
    {
        public ChooseObjectBindingModePageEx(IWizardRunnerContext wizardRunnerContext, IChooseObjectBindingModePageView view, OperationMode operationMode) { }
    }
    public class ChooseObjectConstructorPageEx<TModel> : ChooseObjectConstructorPage<TModel>
    {
        public ChooseObjectConstructorPageEx(IChooseObjectConstructorPageView view, OperationMode operationMode) { }
    }
    public class ChooseObjectMemberPageEx<TModel> : ChooseObjectMemberPage<TModel>
    {
        public ChooseObjectMemberPageEx(IChooseObjectMemberPageView view, IWizardRunnerContext context, OperationMode operationMode) { }
    }
    public class ChooseObjectTypePageEx<TModel> : ChooseObjectTypePage<TModel>
    {
        public ChooseObjectTypePageEx(IChooseObjectTypePageView view, IWizardRunnerContext context, OperationMode operationMode) { }
    }
    public class ChooseEFDataMemberPageEx<TModel> : ChooseEFDataMemberPage<TModel>
    {
        public ChooseEFDataMemberPageEx(IChooseEFDataMemberPageView view, IWizardRunnerContext context) { }
    }
    public class MultiQueryConfigurePageEx<TModel> : MultiQueryConfigurePage<TModel>
    {
        public MultiQueryConfigurePageEx(IWizardRunnerContext context, IMultiQueryConfigurePageView view, IDBSchemaProviderEx dbSchemaProviderEx, IParameterService parameterService) { }
        public MultiQueryConfigurePageEx(IWizardRunnerContext context, IMultiQueryConfigurePageView view, IDBSchemaProviderEx dbSchemaProviderEx, IResultSchemaProvider resultSchemaProvider, IParameterService parameterService) { }
    }
    public class ConfigureEFStoredProceduresPageEx<TModel> : ConfigureEFStoredProceduresPage<TModel>
    {
        public ConfigureEFStoredProceduresPageEx(IConfigureEFStoredProceduresPageView view, IWizardRunnerContext context, IParameterService parameterService) { }
    }
    public class ConfigureExcelFileColumnsPageEx<TModel> : ConfigureExcelFileColumnsPage<TModel>
    {
        public ConfigureExcelFileColumnsPageEx(IConfigureExcelFileColumnsPageView view, IWizardRunnerContext context) { }
    }
    public class ConfigureSqlParametersPageEx<TModel> : ConfigureSqlParametersPage<TModel>
    {
        public ConfigureSqlParametersPageEx(IConfigureParametersPageView view, IWizardRunnerContext context, IParameterService parameterService, IDBSchemaProviderEx dbSchemaProvider, ICustomQueryValidator customQueryValidator, SqlWizardOptions options) { }
        public ConfigureSqlParametersPageEx(IConfigureParametersPageView view, IWizardRunnerContext context, IParameterService parameterService, IDBSchemaProviderEx dbSchemaProvider, IResultSchemaProvider resultSchemaProvider, ICustomQueryValidator customQueryValidator, SqlWizardOptions options) { }
    }
    public class ConfigureQueryPageEx<TModel> : ConfigureQueryPage<TModel>
    {
        public ConfigureQueryPageEx(IConfigureQueryPageView view, IWizardRunnerContext context, SqlWizardOptions options, IDBSchemaProviderEx dbSchemaProviderEx, IParameterService parameterService, ICustomQueryValidator customQueryValidator) { }
        public ConfigureQueryPageEx(IConfigureQueryPageView view, IWizardRunnerContext context, SqlWizardOptions options, IDBSchemaProviderEx dbSchemaProviderEx, IResultSchemaProvider resultSchemaProvider, IParameterService parameterService, ICustomQueryValidator customQueryValidator) { }
    }
    public class ConfigureEFConnectionStringPageEx<TModel> : ConfigureEFConnectionStringPage<TModel>
    {
        public ConfigureEFConnectionStringPageEx(IConfigureEFConnectionStringPageView view, IWizardRunnerContext context, IConnectionStorageService connectionStorageService) { }
    }
    public class MultiQueryConfigureParametersPageEx<TModel> : MultiQueryConfigureParametersPage<TModel>
    {
        public MultiQueryConfigureParametersPageEx(IMultiQueryConfigureParametersPageView view, IParameterService parameterService, IServiceProvider serviceProvider, IDBSchemaProviderEx dbSchemaProviderEx, ICustomQueryValidator customQueryValidator, IWizardRunnerContext context, SqlWizardOptions options) { }
        public MultiQueryConfigureParametersPageEx(IMultiQueryConfigureParametersPageView view, IParameterService parameterService, IServiceProvider serviceProvider, IDBSchemaProviderEx dbSchemaProviderEx, IResultSchemaProvider resultSchemaProvider, ICustomQueryValidator customQueryValidator, IWizardRunnerContext context, SqlWizardOptions options) { }
    }
    public class ObjectConstructorParametersPageEx<TModel> : ObjectConstructorParametersPage<TModel>
    {
        public ObjectConstructorParametersPageEx(IWizardRunnerContext wizardRunnerContext, IObjectConstructorParametersPageView view, IParameterService parameterService) { }
    }
    public class ObjectMemberParametersPageEx<TModel> : ObjectMemberParametersPage<TModel>
    {
        public ObjectMemberParametersPageEx(IObjectMemberParametersPageView view, IParameterService parameterService, OperationMode operationMode) { }
    }

    /// <summary>A query of the master-detail wizard's data source, ticked or not (null: partly).</summary>
    public class MasterDetailQueryModel
    {
        public bool IsCollection { get; set; }
        public bool? CheckState { get; set; }
    }

    /// <summary>A field of a master-detail query.</summary>
    public class MasterDetailFieldModel { }
}

namespace DevExpress.XtraReports.Wizards.Presenters.Native
{
    /// <summary>Tells which query or field was ticked or unticked.</summary>
    public class FieldEventArgs : EventArgs
    {
        public FieldEventArgs(object field) { Field = field; }
        public object Field { get; }
    }
}

namespace DevExpress.XtraReports.Wizards.Native
{
    /// <summary>The report type page of the wizard run over a report that has its data.</summary>
    public class LayoutChooseReportTypePage<TModel> { }
    public class LayoutChooseReportTemplatePage<TModel> { }
}

namespace DevExpress.XtraReports.Wizards.Views
{
    public interface IChooseReportTypePageView { }
    public interface ISelectLabelTypePageView { }
    public interface ICustomizeLabelPageView { }
    public interface ISelectColumnsPageView { }
    public interface IMasterDetailSelectDataMembersPageView { }
    public interface IMasterDetailChooseSummaryOptionsPageView { }
    public interface IMultiQuerySelectFieldsPageView { }
    public interface IChooseSummaryOptionsPageView { }
    public interface IChooseReportLayoutPageView { }
    public interface IChooseReportStylePageView { }
    public interface ISetReportTitlePageView { }
    public interface IChooseReportTemplatePageView { }
    public interface ISelectReportTemplateDataMemberPageView { }
    public interface ISpecifyReportTemplateOptionsPageView { }
    public interface IConfigureReportPageSettingsPageView { }
    public interface IChooseReportColorSchemePageView { }

    /// <summary>The page that picks a template's query: it lists the template's fields.</summary>
    public interface IConfigureReportTemplateQueryPageView
    {
        void SetTemplateFieldInfo(IEnumerable<Templates.TemplateFieldInfo> templateFieldInfo);
    }

    /// <summary>The page that maps a template's fields to data members or fixed values.</summary>
    public interface IMapReportTemplateFieldsPageView
    {
        IEnumerable<Templates.TemplateField> TemplateFields { get; set; }
        void SetDataSource(object dataSource, string dataSourceName, string dataMember);
    }

    /// <summary>
    /// These views have empty bodies, so nothing is shown, unlike DevExpress's views, which hold
    /// the controls of their page.
    /// </summary>
    public class ChooseReportTypePageView : WizardViewBase, IChooseReportTypePageView { }
    public class SelectLabelTypePageView : WizardViewBase, ISelectLabelTypePageView { }
    public class CustomizeLabelPageView : WizardViewBase, ICustomizeLabelPageView { }
    public class SelectColumnsPageView : WizardViewBase, ISelectColumnsPageView { }
    public class MasterDetailSelectDataMembersPageView : WizardViewBase, IMasterDetailSelectDataMembersPageView { }
    public class MasterDetailChooseSummaryOptionsPageView : WizardViewBase, IMasterDetailChooseSummaryOptionsPageView { }
    public class MultiQuerySelectFieldsPageView : WizardViewBase, IMultiQuerySelectFieldsPageView { }
    public class ChooseSummaryOptionsPageView : WizardViewBase, IChooseSummaryOptionsPageView { }
    public class ChooseReportLayoutPageView : WizardViewBase, IChooseReportLayoutPageView { }
    public class ChooseReportStylePageView : WizardViewBase, IChooseReportStylePageView { }
    public class SetReportTitlePageView : WizardViewBase, ISetReportTitlePageView { }
    public class ChooseReportTemplatePageView : WizardViewBase, IChooseReportTemplatePageView { }
    public class SelectReportTemplateDataMemberPageView : WizardViewBase, ISelectReportTemplateDataMemberPageView { }
    public class SpecifyReportTemplateOptionsPageView : WizardViewBase, ISpecifyReportTemplateOptionsPageView { }
    public class ConfigureReportPageSettingsPageView : WizardViewBase, IConfigureReportPageSettingsPageView { }
    public class ChooseReportColorSchemePageView : WizardViewBase, IChooseReportColorSchemePageView { }

    /// <summary>The grouping page: it keeps the columns and levels it is given and raises its events.</summary>
    public class AddGroupingLevelPageView : WizardViewBase, IAddGroupingLevelPageView
    {
        ColumnInfo[] columns = new ColumnInfo[0];
        GroupingLevelInfo[] groupingLevels = new GroupingLevelInfo[0];
        GroupingLevelInfo activeGroupingLevel;
        public event EventHandler ActiveAvailableColumnsChanged;
        public event EventHandler ActiveGroupingLevelChanged;
        public event EventHandler AddGroupingLevelClicked;
        public event EventHandler RemoveGroupingLevelClicked;
        public event EventHandler CombineGroupingLevelClicked;
        public event EventHandler GroupingLevelDownClicked;
        public event EventHandler GroupingLevelUpClicked;
        public void FillAvailableColumns(ColumnInfo[] columns) { this.columns = columns ?? new ColumnInfo[0]; ActiveAvailableColumnsChanged?.Invoke(this, EventArgs.Empty); }
        public void FillGroupingLevels(GroupingLevelInfo[] groupingLevels) { this.groupingLevels = groupingLevels ?? new GroupingLevelInfo[0]; }
        /// <summary>
        /// Always an empty array here, even after FillAvailableColumns, unlike DevExpress, where
        /// this gives the columns the user has selected in the available list.
        /// </summary>
        public ColumnInfo[] GetActiveAvailableColumns() => new ColumnInfo[0];
        public GroupingLevelInfo GetActiveGroupingLevel() => activeGroupingLevel;
        public void SetActiveGroupingLevel(GroupingLevelInfo groupingLevel) { activeGroupingLevel = groupingLevel; ActiveGroupingLevelChanged?.Invoke(this, EventArgs.Empty); }
        /// <summary>
        /// The Enable methods and ShowWaitIndicator do nothing in this stub, unlike DevExpress,
        /// where they enable or disable the page's buttons and show or hide its wait indicator.
        /// </summary>
        public void EnableAddGroupingLevelButton(bool enable) { }
        public void EnableCombineGroupingLevelButton(bool enable) { }
        public void EnableRemoveGroupingLevelButton(bool enable) { }
        public void EnableGroupingLevelDown(bool enable) { }
        public void EnableGroupingLevelUp(bool enable) { }
        public void ShowWaitIndicator(bool show) { }
    }
}
