// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The query builder's runner and the expression editor context the data access dialogs use.
using System;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.LookAndFeel;

namespace DevExpress.DataAccess.UI.Sql
{
    /// <summary>Runs the query builder over a connection's schema.</summary>
    public abstract class QueryBuilderRunnerBase { }

    /// <summary>The query builder dialog over the owner form; the stand-in keeps what it is given.</summary>
    public class QueryBuilderRunner : QueryBuilderRunnerBase
    {
        public QueryBuilderRunner(IDBSchemaProviderEx schemaProvider, DBSchema dbSchema, SqlDataConnection connection,
            Form owner, UserLookAndFeel lookAndFeel, bool allowCreateNewParameter, bool allowRelationsEditing,
            bool allowCustomSql, bool allowParameterizedQueries, IDisplayNameProvider displayNameProvider,
            IParameterService parameterService, IServiceProvider propertyGridServices, ICustomQueryValidator customQueryValidator,
            IExceptionHandler exceptionHandler, ExpressionEditorContext expressionEditorContext, IRepositoryItemsProvider repositoryItemsProvider)
        {
            SchemaProvider = schemaProvider;
            Connection = connection;
            Owner = owner;
            LookAndFeel = lookAndFeel;
        }
        public IDBSchemaProviderEx SchemaProvider { get; }
        public SqlDataConnection Connection { get; }
        public Form Owner { get; }
        public UserLookAndFeel LookAndFeel { get; }
    }
}

namespace DevExpress.DataAccess.UI.ExpressionEditor
{
    public static class ExpressionEditorContextHelperUI
    {
        /// <summary>A plain expression editor context.</summary>
        public static ExpressionEditorContext CreateContext(UserLookAndFeel lookAndFeel) => new ExpressionEditorContext();
    }
}
