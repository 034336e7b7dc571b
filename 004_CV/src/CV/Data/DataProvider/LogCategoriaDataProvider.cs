/*
 * Maps rows of the LK_LOG_CAT table to LogCategoria objects and writes them back over a Firebird
 * connection that each write opens and closes itself. Reads go through the inherited GetDataSet
 * and skip rows whose ISDELETED is not 0. Each row becomes an object through Get(DataRow), which
 * both lookups share. Add takes the next key from the LK_LOG_CAT_LOGCATID_GEN generator and then
 * inserts. Save updates an existing row by key, and Remove marks a row deleted by setting
 * IsDeleted to 1 and routing through Save.
 */
using CV.Core.Entities;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Data;

namespace CV.Data.DataProvider
{
    public class LogCategoriaDataProvider : BaseDataProvider<LogCategoria>
    {
        public override LogCategoria Get(DataRow row)
        {
            var item = new LogCategoria
            {
                Id = (int)row["LOGCATID"],
                Categoria = row["CATEGORIA"].ToString(),
            };

            // A null or unconvertible FECHADECREACION throws inside Convert.ToDateTime; the
            // exception is swallowed and the date parsed from Functions.DefaultDate is used
            // instead.
            try { item.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]); }
            catch { item.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate); }

            // The unbox to Int16 requires the column to arrive as a 16-bit integer; when it is
            // null the entity keeps its own default for IsDeleted.
            if (!Convert.IsDBNull(row["ISDELETED"])) item.IsDeleted = (int)(Int16)row["ISDELETED"];
            return item;
        }

        public override LogCategoria Get(int id)
        {
            // Only non-deleted rows match, so a soft-deleted id looks the same as a missing one.
            var sql = $"SELECT FIRST 1 * FROM LK_LOG_CAT WHERE LOGCATID = {id} AND ISDELETED = 0;";
            DataSet dsData = GetDataSet(sql);
            // When no row matches, callers get a fresh LogCategoria rather than null.
            var getProcedure = new LogCategoria();

            if (dsData.Tables[0].Rows.Count > 0)
                getProcedure = Get(dsData.Tables[0].Rows[0]);

            return getProcedure;
        }

        public override IList<LogCategoria> Get()
        {
            var dsData = GetDataSet("SELECT * FROM LK_LOG_CAT WHERE ISDELETED = 0;");
            var list = new List<LogCategoria>();
            if (dsData.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow item in dsData.Tables[0].Rows)
                {
                    var logCategoria = Get(item);
                    list.Add(logCategoria);
                }
            }
            return list;
        }

        public override LogCategoria Save(LogCategoria logCategoria)
        {
            // An Id of 0 means the record was never added, so it is returned with no database
            // call; Add must come first.
            if (logCategoria.Id == 0) return logCategoria;
            //update
            var sqlUpdate = @"UPDATE    LK_LOG_CAT 
                 SET        CATEGORIA   = @CATEGORIA,
                            ISDELETED   = {0}
                WHERE       LOGCATID    = {1};";

            //remplazando caracteres especiales
            string categoria = Functions.RemoveSpecialCharacters(logCategoria.Categoria);

            // IsDeleted and Id are formatted into the text, while the category is bound as a
            // parameter; IsDeleted 1 and Id 7 give "ISDELETED = 1 WHERE LOGCATID = 7".
            var sql = string.Format(sqlUpdate, logCategoria.IsDeleted, logCategoria.Id);

            var security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);
            var transaction = security.Connection.BeginTransaction();
            var ftCommand = new FbCommand(sql, security.Connection, transaction) { CommandType = CommandType.Text };
            ftCommand.Parameters.AddWithValue("@CATEGORIA", categoria ?? string.Empty);
            // If ExecuteNonQuery throws, Commit is skipped, but the finally block still
            // disconnects.
            try
            {
                ftCommand.ExecuteNonQuery();
                transaction.Commit();
                transaction.Dispose();
            }
            finally
            {
                security.Disconnect();
            }

            return logCategoria;
        }

        public override void Remove(LogCategoria logCategoria)
        {
            // The row is kept and only its flag changes through Save, so this does nothing for an
            // object whose Id is 0.
            logCategoria.IsDeleted = 1;
            Save(logCategoria);
        }

        public override LogCategoria Add(LogCategoria logCategoria)
        {
            // GEN_ID with step 1 advances the generator and returns the new value, and
            // rdb$database yields exactly one row. A value taken here stays used even if the
            // insert below fails.
            var strSql = "SELECT GEN_ID(LK_LOG_CAT_LOGCATID_GEN,1) AS ID FROM rdb$database; ";
            var security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);
            var ftCommand = new FbCommand(strSql, security.Connection) { CommandType = CommandType.Text };
            try
            {
                var reader = ftCommand.ExecuteReader();
                if (reader.Read())
                {
                    var siguiente = Convert.ToInt32(reader["ID"]);
                    // The reader is closed before the same connection runs the insert.
                    reader.Close();
                    // Only LOGCATID and CATEGORIA are written; the category goes in as a
                    // parameter.
                    const string sqlInsert = "INSERT INTO LK_LOG_CAT (LOGCATID, CATEGORIA) VALUES ({0},@CATEGORIA);";

                    var categoria = Functions.RemoveSpecialCharacters(logCategoria.Categoria);

                    var sql = string.Format(sqlInsert, siguiente);

                    var transaction = security.Connection.BeginTransaction();
                    ftCommand = new FbCommand(sql, security.Connection, transaction) { CommandType = CommandType.Text };
                    ftCommand.Parameters.AddWithValue("@CATEGORIA", categoria ?? string.Empty);
                    ftCommand.ExecuteNonQuery();
                    transaction.Commit();
                    transaction.Dispose();

                    // The generated key is copied to the object only after the commit. If the read
                    // returns no row, the object comes back with its Id unchanged.
                    logCategoria.Id = siguiente;
                }
            }
            finally
            {
                security.Disconnect();
            }

            return logCategoria;
        }
    }
}
