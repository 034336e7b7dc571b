// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// What the data source wizard's client is given: connection storage, schema providers, settings and options.
using System;
using System.Collections.Generic;
using System.Reflection;
using DevExpress.DataAccess.Wizard;

namespace DevExpress.Data
{
    /// <summary>Gives the names shown for data members and fields.</summary>
    public interface IDisplayNameProvider { }
}

namespace DevExpress.Data.Utils
{
    /// <summary>Rewrites |DataDirectory| in connection strings.</summary>
    public interface IDataDirectoryPatchingService { }
}

namespace DevExpress.Data.Entity
{
    /// <summary>The connection strings the wizard offers.</summary>
    public interface IConnectionStringsProvider { }

    /// <summary>The connection strings of the running application's configuration.</summary>
    public class RuntimeConnectionStringsProvider : IConnectionStringsProvider { }
}

namespace DevExpress.Entity.ProjectModel
{
    /// <summary>The types of the solution (the wizard's object and Entity Framework sources pick from them).</summary>
    public interface ISolutionTypesProvider { }

    /// <summary>The types given by a function, at run time.</summary>
    public class RuntimeSolutionTypesProvider : ISolutionTypesProvider
    {
        readonly Func<IEnumerable<Type>> getTypes;
        public RuntimeSolutionTypesProvider(Func<IEnumerable<Type>> getTypes) { this.getTypes = getTypes; }
        public IEnumerable<Type> GetTypes() => getTypes?.Invoke() ?? new Type[0];
    }
}

namespace DevExpress.DataAccess.Native.EntityFramework
{
    public static class EntityServiceHelper
    {
        /// <summary>The types of the assembly (and the assemblies it references) that pass the filter.</summary>
        public static IEnumerable<Type> GetTypes(Assembly assembly, Func<Type, bool> filter)
        {
            var result = new List<Type>();
            if (assembly == null) return result;
            var assemblies = new List<Assembly> { assembly };
            foreach (var name in assembly.GetReferencedAssemblies())
            {
                try { assemblies.Add(Assembly.Load(name)); } catch (Exception) { }
            }
            foreach (var a in assemblies)
            {
                Type[] types;
                try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (var t in types)
                    if (t != null && (filter == null || filter(t))) result.Add(t);
            }
            return result;
        }
    }
}

namespace DevExpress.DataAccess.Wizard
{
    /// <summary>Whether the wizard may create new connections, use the stored ones, or both.</summary>
    public enum OperationMode { Both }

    /// <summary>Whether the wizard saves passwords with the connections.</summary>
    public enum SensitiveInfoSavingBehavior { }

    public class SqlWizardSettings { }

    /// <summary>Settings of the data source wizard.</summary>
    public class DataSourceWizardSettings
    {
        public SqlWizardSettings SqlWizardSettings { get; set; }
    }

    public interface ISqlWizardSettingsProvider
    {
        SqlWizardSettings SqlWizardSettings { get; }
    }
}

namespace DevExpress.DataAccess.Wizard.Services
{
    /// <summary>Stores the connections the wizard creates.</summary>
    public interface IConnectionStorageService { }

    /// <summary>Names the data sources the wizard creates.</summary>
    public interface IDataSourceNameCreationService { }
}

namespace DevExpress.DataAccess.Wizard.Native
{
    /// <summary>The default connection storage.</summary>
    public class ConnectionStorageService : DevExpress.DataAccess.Wizard.Services.IConnectionStorageService { }
}

namespace DevExpress.DataAccess.Wizard.Views
{
    /// <summary>The object binding wizard's page that picks a constructor.</summary>
    public interface IChooseObjectConstructorPageView { }
}

namespace DevExpress.DataAccess.Sql
{
    public interface IDBSchemaProvider { }
    public interface IDBSchemaProviderEx { }
    public interface IResultSchemaProvider { }
    /// <summary>Decides whether a custom SQL query may run.</summary>
    public interface ICustomQueryValidator { }
    public class DBSchema { }
    /// <summary>A stored database connection.</summary>
    public class SqlDataConnection { }
}

namespace DevExpress.DataAccess.Excel
{
    public interface IExcelSchemaProvider { }
    public class ExcelSchemaProvider : IExcelSchemaProvider { }
}

namespace DevExpress.DataAccess.UI.Sql
{
    /// <summary>A data provider the connection page lists.</summary>
    public class ProviderLookupItem { }
}

namespace DevExpress.DataAccess.UI.Wizard
{
    /// <summary>Gives the editors the wizard's parameter grids use.</summary>
    public interface IRepositoryItemsProvider { }
}

namespace DevExpress.DataAccess.UI.Wizard.Services
{
    public static class SqlWizardOptionsHelper
    {
        /// <summary>The options of the service provider's ISqlWizardOptionsProvider; none without one.</summary>
        public static SqlWizardOptions GetSqlWizardOptions(this IServiceProvider serviceProvider)
        {
            var provider = serviceProvider?.GetService(typeof(DevExpress.DataAccess.UI.Native.Sql.ISqlWizardOptionsProvider)) as DevExpress.DataAccess.UI.Native.Sql.ISqlWizardOptionsProvider;
            return provider != null ? provider.SqlWizardOptions : SqlWizardOptions.None;
        }
    }
}
