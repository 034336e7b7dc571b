/*
 * Turns the database's foreign-key schema rows into relations on the given data set.
 * MakeDataRelations reads one row per key column pair and keeps only the pairs whose two tables
 * are loaded. It hands each of those to CreateDataRelation, which skips a name that is already
 * taken.
 */
using System.Data.OleDb;
using System.Data.OracleClient;
using DevExpress.DataAccess;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.XtraDataAccess.UI;
using DevExpress.XtraDataAccess.UI.Design;
using DevExpress.XtraDataAccess.UI.Native;
using DevExpress.XtraDataAccess.UI.Wizard;
using DevExpress.XtraReports.Data;
using DevExpress.XtraReports.Extensions;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;

namespace DevExpress.XtraReports.Design
{
    public static class DBObjectsHelper
    {
        static readonly IDbSchemaHelper dbSchemaHelper = new DbSchemaHelperEx();

        /// <summary>
        /// The connection must already be open for the schema query to run.
        /// </summary>
        public static void MakeDataRelations(OleDbConnection connection, DataSet dataSet) {
            var dtKeys = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Foreign_Keys, null);
            foreach(DataRow row in dtKeys.Rows) {
                string primaryTableName = row["PK_TABLE_NAME"].ToString();
                string primaryColumnName = row["PK_COLUMN_NAME"].ToString();
                string childTableName = row["FK_TABLE_NAME"].ToString();
                string childColumnName = row["FK_COLUMN_NAME"].ToString();

                // The name is the parent then the child, so Orders and Details give OrdersDetails.
                // A second key, or a further column of a composite key between those two tables,
                // gets the same name and is skipped.
                string relationName = string.Format("{0}{1}", primaryTableName, childTableName);

                if(dataSet.Tables.Contains(childTableName) && dataSet.Tables.Contains(primaryTableName)) {
                    CreateDataRelation(dataSet, relationName, primaryTableName, primaryColumnName, childTableName, childColumnName);
                }
            }
        }

        static DataRelation CreateDataRelation(DataSet dataSet, string relationName,
                                               string primaryTableName, string primaryColumnName,
                                               string childTableName, string childColumnName) {
            // Null marks a skip, and the caller discards the result either way.
            if(dataSet.Relations.Contains(relationName))
                return null;
            DataColumn primaryColumn = dataSet.Tables[primaryTableName].Columns[primaryColumnName];
            DataColumn childColumn = dataSet.Tables[childTableName].Columns[childColumnName];

            // This overload also creates a unique constraint on the parent column and a
            // foreign-key constraint on the child, so the loaded rows must satisfy both.
            DataRelation relation = dataSet.Relations.Add(relationName, primaryColumn, childColumn);
            return relation;
        }
    }
}
