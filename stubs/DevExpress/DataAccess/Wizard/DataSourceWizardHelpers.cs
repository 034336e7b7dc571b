// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The data source wizard's model kinds, the page that follows the data source type page, saving a model's
// connection, and the default editors of its pages.
using System;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.DataAccess.Wizard.Services;

namespace DevExpress.DataAccess.Wizard.Model
{
    /// <summary>What the data source wizard collects when it runs on its own.</summary>
    public class DataSourceModel { }

    /// <summary>A wizard model that carries a database connection.</summary>
    public interface IDataComponentModelWithConnection { }
}

namespace DevExpress.DataAccess.Wizard.Native
{
    public static class DataSourceTypeHelper
    {
        /// <summary>The page that follows the data source type page for the type; the stand-in's only type
        /// (no data) ends the wizard there, so there is none.</summary>
        public static Type GetNextPageType<TModel>(DataSourceType dataSourceType, bool hasConnections) => null;
    }
}

namespace DevExpress.DataAccess.Wizard
{
    public static class DataComponentCreator
    {
        /// <summary>Keeps the model's connection in the storage when the user asked to; the stand-in's
        /// models carry no connection to keep.</summary>
        public static void SaveConnectionIfShould(IDataComponentModelWithConnection model, IConnectionStorageService connectionStorage) { }
    }
}

namespace DevExpress.DataAccess.UI.Wizard
{
    /// <summary>The editors the wizard pages use when the host supplies none.</summary>
    public class DefaultRepositoryItemsProvider : IRepositoryItemsProvider
    {
        public static DefaultRepositoryItemsProvider Instance { get; } = new DefaultRepositoryItemsProvider();
    }
}
