/*
 * Maps rows of TBL_LOG, each carrying a category id, a user id and a description, to Log objects
 * and writes them back over a Firebird connection opened per write. Single and list reads share
 * Get(DataRow) and ignore rows whose ISDELETED is not 0. Add reserves a key from the
 * TBL_LOG_LOGID_GEN generator and inserts only the key and the two ids. The description reaches
 * the table only through a later Save, which rewrites every column by key. Remove is a soft delete
 * that sets IsDeleted to 1 and then calls Save.
 */
using CV.Core.Entities;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Data;

namespace CV.Data.DataProvider
{
    public class LogDataProvider : BaseDataProvider<Log>
    {
        public override Log Get(DataRow row)
        {
            // The three integer columns are unboxed directly, so a null in any of them throws
            // InvalidCastException.
            var item = new Log
            {
                Id = (int)row["LOGID"],
                LogCatId = (int)row["LOGCATID"],
                UsuarioId = (int)row["USUARIOID"],
                Descripcion = row["DESCRIPCION"].ToString()
            };

            // Any failure converting FECHADECREACION, including a null value, falls back to the
            // date parsed from Functions.DefaultDate.
            try { item.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]); }
            catch { item.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate); }

            if (!Convert.IsDBNull(row["ISDELETED"])) item.IsDeleted = (int)(Int16)row["ISDELETED"];
            return item;
        }

        public override Log Get(int id)
        {
            var sql = $"SELECT FIRST 1 * FROM TBL_LOG WHERE LOGID = {id} AND ISDELETED = 0;";
            DataSet dsData = GetDataSet(sql);
            // A miss returns an empty Log rather than null.
            var getProcedure = new Log();

            if (dsData.Tables[0].Rows.Count > 0)
                getProcedure = Get(dsData.Tables[0].Rows[0]);

            return getProcedure;
        }

        public override IList<Log> Get()
        {
            var dsData = GetDataSet("SELECT * FROM TBL_LOG WHERE ISDELETED = 0;");
            var list = new List<Log>();
            if (dsData.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow item in dsData.Tables[0].Rows)
                {
                    var log = Get(item);
                    list.Add(log);
                }
            }
            return list;
        }

        public override Log Save(Log log)
        {
            // Objects that were never added (Id 0) are returned without touching the database.
            if (log.Id == 0) return log;
            //update
            var sqlUpdate = @"UPDATE    TBL_LOG 
                 SET        LOGCATID    = {0},
                            USUARIOID   = {1},
                            DESCRIPCION = @DESCRIPCION,
                            ISDELETED   = {2}
                WHERE       LOGID    = {3};";

            //remplazando caracteres especiales
            string descripcion = Functions.RemoveSpecialCharacters(log.Descripcion);

            // With LogCatId 2, UsuarioId 5, IsDeleted 0 and Id 40, the text becomes "LOGCATID = 2,
            // USUARIOID = 5, … ISDELETED = 0 WHERE LOGID = 40", and DESCRIPCION is bound
            // separately.
            var sql = string.Format(sqlUpdate,
                                    log.LogCatId,
                                    log.UsuarioId,
                                    log.IsDeleted,
                                    log.Id);

            var security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);
            var transaction = security.Connection.BeginTransaction();
            var ftCommand = new FbCommand(sql, security.Connection, transaction) { CommandType = CommandType.Text };
            ftCommand.Parameters.AddWithValue("@DESCRIPCION", descripcion ?? string.Empty);
            // A failed update skips the commit, and the connection is still closed in finally.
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
            return log;
        }

        public override void Remove(Log log)
        {
            // Routing through Save keeps the row and writes all current field values along with
            // the flag.
            log.IsDeleted = 1;
            Save(log);
        }

        public override Log Add(Log log)
        {
            var security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);
            // The generator is read outside any transaction, so each call uses up one key even if
            // the insert never happens.
            var ftCommand = new FbCommand("SELECT GEN_ID(TBL_LOG_LOGID_GEN,1) AS ID FROM rdb$database; ", security.Connection) { CommandType = CommandType.Text };
            try
            {
                var reader = ftCommand.ExecuteReader();
                if (reader.Read())
                {
                    var siguiente = Convert.ToInt32(reader["ID"]);
                    reader.Close();
                    
                    // Descripcion is not part of the insert, so a new row gets its description
                    // only through Save.
                    var sqlInsert = $"INSERT INTO TBL_LOG (LOGID, LOGCATID, USUARIOID) VALUES ({siguiente},{log.LogCatId},{log.UsuarioId});";

                    var transaction = security.Connection.BeginTransaction();
                    ftCommand = new FbCommand(sqlInsert, security.Connection, transaction) { CommandType = CommandType.Text };
                    ftCommand.ExecuteNonQuery();
                    transaction.Commit();
                    transaction.Dispose();

                    // The key is assigned after the commit; if the generator returned no row, Id
                    // keeps its prior value.
                    log.Id = siguiente;
                }
            }
            finally
            {
                security.Disconnect();
            }

            return log;
        }
    }
}
