/*
 * Reads, adds and deletes TBL_NOTIFICATION rows in the MiConsultorio database and maps them to
 * ExpedienteSentNotification entities. Queries go through the inherited GetDataSet, and every row
 * passes through Get(DataRow). Add and Remove open their own CvSecurity connection, run their
 * statement inside a transaction and disconnect in a finally block. New ids come from the
 * TBL_NOTIFICATION_ID_GEN generator.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CV.Core.Entities;
using FirebirdSql.Data.FirebirdClient;

namespace CV.Data.DataProvider.Notifications
{
    public class ExpedienteSentNotificationDataProvider : BaseDataProvider<ExpedienteSentNotification>
    {
        //================================================
        // DATAROW -> ENTITY
        //================================================
        public override ExpedienteSentNotification Get(DataRow row)
        {
            // The integer columns are unboxed directly, so a NULL in ID, PACIENTEID, FROMUSERID or
            // TOUSERID throws InvalidCastException.
            var entity = new ExpedienteSentNotification
            {
                Id = (int)row["ID"],
                PacienteId = (int)row["PACIENTEID"],
                FromUserId = (int)row["FROMUSERID"],
                ToUserId = (int)row["TOUSERID"]
            };

            // Any failure reading FECHA, such as a NULL, falls back to Functions.DefaultDate
            // instead of failing the whole row.
            try
            {
                entity.Fecha = (DateTime)row["FECHA"];
            }
            catch
            {
                entity.Fecha = DateTime.Parse(Functions.DefaultDate);
            }

            // A NULL MESSAGE becomes an empty string through DBNull.ToString.
            entity.Message = row["MESSAGE"].ToString();

            return entity;
        }

        //====================================================
        // GET BY ID
        //====================================================
        public override ExpedienteSentNotification Get(int id)
        {
            var query = string.Format("SELECT FIRST 1 * FROM TBL_NOTIFICATION WHERE ID = {0};", id);

            var ds = GetDataSet(query);
            // When nothing is found, a new empty entity with Id 0 is returned rather than null, so
            // callers check Id.
            var entity = new ExpedienteSentNotification();
            if (ds.Tables[0].Rows.Count > 0)
                entity = Get(ds.Tables[0].Rows[0]);
            return entity;
        }

        //=====================================================
        // GET LIST
        //=====================================================
        public override IList<ExpedienteSentNotification> Get()
        {
            // All rows, unfiltered, each mapped through Get(DataRow).
            var ds = GetDataSet("SELECT * FROM TBL_NOTIFICATION;");
            var list = new List<ExpedienteSentNotification>();

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    var entity = Get(row);
                    list.Add(entity);
                }
            }

            return list;
        }

        //========================================================
        // SAVE, REMOVE
        //========================================================
        public override ExpedienteSentNotification Save(ExpedienteSentNotification notification)
        {
            return notification;
        }

        public override void Remove(ExpedienteSentNotification notification)
        {
            // Deletes by Id only; a missing row is not an error and simply affects zero rows.
            var sql = string.Format("DELETE FROM TBL_NOTIFICATION WHERE ID = {0};", notification.Id);
            var security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);
            var transaction = security.Connection.BeginTransaction();
            var cmd = new FbCommand(sql, security.Connection, transaction);
            cmd.CommandType = CommandType.Text;
            try
            {
                // Commit runs only if the delete succeeds; Disconnect runs either way.
                cmd.ExecuteNonQuery();
                transaction.Commit();
                transaction.Dispose();
            }
            finally
            {
                security.Disconnect();
            }
        }

        public override ExpedienteSentNotification Add(ExpedienteSentNotification notification)
        {
            var security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);
            // GEN_ID increments the generator and returns the new value; rdb$database has a single
            // row, so this yields exactly one id.
            var cmd = new FbCommand("SELECT GEN_ID(TBL_NOTIFICATION_ID_GEN,1) AS ID FROM rdb$database; ", security.Connection)
            {
                CommandType = CommandType.Text
            };

            try
            {
                using (var dr = cmd.ExecuteReader())
                if (dr.Read())
                {
                    var id = Convert.ToInt32(dr["ID"]);
                    // The reader is closed before the insert runs on the same connection.
                    dr.Close();
                    // The ids and Type are formatted into the text, while the message, after
                    // RemoveSpecialCharacters, is bound as the @MESSAGE parameter; Type is always
                    // written as 1.
                    var sql = @"INSERT INTO TBL_NOTIFICATION (ID, FROMUSERID, TOUSERID, PACIENTEID, Type, MESSAGE) 
                                        VALUES ({0},{1},{2},{3},{4},@MESSAGE);";
                    var message = Functions.RemoveSpecialCharacters(notification.Message);
                    sql = string.Format(sql, id, notification.FromUserId, notification.ToUserId, 
                        notification.PacienteId, 1);

                    var transaction = security.Connection.BeginTransaction();
                    cmd = new FbCommand(sql, security.Connection, transaction)
                    {
                        CommandType = CommandType.Text
                    };
                    cmd.Parameters.AddWithValue("@MESSAGE", message);
                    cmd.ExecuteNonQuery();
                    transaction.Commit();
                    transaction.Dispose();
                    // The id is assigned only after the commit, so a failed insert leaves
                    // notification.Id unchanged, although the generator value is already used up.
                    notification.Id = id;
                }
            }
            finally
            {
                security.Disconnect();
            }
            return notification;
        }

        /// <summary>
        /// Returns every notification whose TOUSERID equals usuarioId, or an empty list when there
        /// is none.
        /// </summary>
        public IList<ExpedienteSentNotification> GetForUser(int usuarioId)
        {
            var query = "SELECT * FROM TBL_NOTIFICATION WHERE TOUSERID = {0};";
            query = string.Format(query, usuarioId);

            var ds = GetDataSet(query);
            var list = new List<ExpedienteSentNotification>();

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    var entity = Get(row);
                    list.Add(entity);
                }
            }

            return list;
        }
    }

   
}
