// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The data source wizard's pages and their view interfaces; the stand-in's pages show nothing.
using System;
using System.ComponentModel;
using DevExpress.DataAccess.Native.Sql.MasterDetail;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.UI.Sql;
using DevExpress.DataAccess.Wizard.Services;

namespace DevExpress.DataAccess.Wizard.Presenters
{
    public class ChooseConnectionPage<TModel> { }
    public class ConnectionPropertiesPage<TModel> { }
    public class SaveConnectionPage<TModel> { }
    public class ConfigureSqlParametersPage<TModel> { }
    public class MultiQueryConfigureParametersPage<TModel> { }
    public class ConfigureEFStoredProceduresPage<TModel> { }
    public class ConfigureEFConnectionStringPage<TModel> { }
    public class ChooseEFConnectionStringPage<TModel> { }
    public class ChooseEFDataMemberPage<TModel> { }
    public class ConfigureEFFiltersPage<TModel> { }
    public class ConfigureQueryPage<TModel> { }
    public class MultiQueryConfigurePage<TModel> { }
    public class ChooseObjectTypePage<TModel> { }
    public class ChooseObjectMemberPage<TModel> { }
    public class ObjectMemberParametersPage<TModel> { }
    public class ChooseObjectBindingModePage<TModel> { }
    public class ChooseObjectConstructorPage<TModel> { }
    public class ObjectConstructorParametersPage<TModel> { }
    public class ConfigureExcelFileColumnsPage<TModel> { }
    public class ChooseXPObjectSourceConnectionPage<TModel> { }
    public class ConfigureXPObjectSourceConnectionPropertiesPage<TModel> { }
    public class SaveXPObjectSourceConnectionPage<TModel> { }
    public class ChooseJsonSchemaPage<TModel> { }
}

namespace DevExpress.DataAccess.Wizard.Views
{
    public interface IChooseDataSourceTypePageView { }
    public interface IChooseEFConnectionStringPageView { }
    public interface IChooseEFDataMemberPageView { }
    public interface IChooseObjectBindingModePageView { }
    public interface IChooseObjectMemberPageView { }
    public interface IChooseObjectTypePageView { }
    public interface IConfigureEFConnectionStringPageView { }
    public interface IConfigureEFStoredProceduresPageView { }
    public interface IConfigureExcelFileColumnsPageView { }
    public interface IConfigureParametersPageView { }
    public interface IConfigureQueryPageView { }
    public interface IMultiQueryConfigureParametersPageView { }
    public interface IObjectConstructorParametersPageView { }
    public interface IObjectMemberParametersPageView { }

    /// <summary>What a row of the query list lets the user do.</summary>
    [Flags]
    public enum MultiQueryItemActions { None = 0, ExpandNode = 1, AddNode = 2, ConfigureNode = 4, DeleteNode = 8 }

    /// <summary>A row of the query list: a table, view, procedure or query, and whether it is chosen.</summary>
    public class MultiQueryItem
    {
        public bool Selected { get; set; }
        public MultiQueryItemActions Actions { get; set; }
    }

    public class ItemUpdatedEventArgs : EventArgs
    {
        public ItemUpdatedEventArgs(MultiQueryItem item) { Item = item; }
        public MultiQueryItem Item { get; }
    }

    public delegate void ItemUpdatedEventHandler(object sender, ItemUpdatedEventArgs e);

    /// <summary>The page that picks tables, views and queries for a SQL data source.</summary>
    public interface IMultiQueryConfigurePageView
    {
        BindingList<MultiQueryItem> Items { get; set; }
        MultiQueryItem GetFocusedItem();
        QueryBuilderRunnerBase CreateQueryBuilderRunner(IDBSchemaProviderEx schemaProvider, DBSchema dbSchema, SqlDataConnection connection, IParameterService parameterService);
        MasterDetailRunnerBase CreateMasterDetailRunner();
        void SetEditRelationEnabled(bool enabled);
        event ItemUpdatedEventHandler ExpandNode;
        event ItemUpdatedEventHandler ItemUpdated;
        event EventHandler AddQuery;
        event EventHandler ConfigureQuery;
        event EventHandler EditRelations;
        event EventHandler DeleteQuery;
        event EventHandler ListStateUpdated;
    }
}

namespace DevExpress.DataAccess.Native.Sql.MasterDetail
{
    /// <summary>Runs the master-detail relation editor.</summary>
    public abstract class MasterDetailRunnerBase { }
}
