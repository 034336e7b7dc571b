/*
 * Reads and writes the locally cached software information (licence holder, support expiration,
 * announcements, latest version and when they were last refreshed) in TBL_SOFTWARE. Save adds the
 * row first when it has no id yet, because SoftwareDataService saves through this provider
 * directly. Dates equal to the default date are stored as NULL and read back as the default date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CV.Core.Entities;
using FirebirdSql.Data.FirebirdClient;

namespace CV.Data.DataProvider
{
    public class SoftwareDataProvider : BaseDataProvider<Software>
    {
        /// <summary>
        /// Maps one TBL_SOFTWARE row to an entity for all the Get overloads. The three
        /// refresh-related dates go through ToDateTime, so a NULL in any of them comes back as the
        /// default date.
        /// </summary>
        public override Software Get(DataRow row)
        {
            var software = new Software
            {
                Id = (int)row["SOFTWAREID"],
                Email = row["EMAIL"].ToString(),
                FullName = row["FULLNAME"].ToString(),
                ActivationKey = row["ACTIVATIONKEY"].ToString(),
                Announcements = row["ANNOUNCEMENTS"].ToString(),
                LastestVersion = row["LASTESTVERSION"].ToString(),
                SupportExpirationDate = ToDateTime(row["SUPPORTEXPIRATIONDATE"]),
                AnnouncementsDate = ToDateTime(row["ANNOUNCEMENTSDATE"]),
                LastRefreshedDate = ToDateTime(row["LASTREFRESHEDDATE"])
            };

            // USERID may be NULL, and UserId then keeps its initial value, which Save later writes
            // back as it is.
            if (!Convert.IsDBNull(row["USERID"]))
            {
                software.UserId = (int)row["USERID"];
            }

            // Unlike the other dates, the creation date also falls back to the default when its
            // value cannot be converted, because any exception from Convert.ToDateTime is caught.
            try
            {
                software.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                software.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                software.IsDeleted = (short)row["ISDELETED"];
            }

            return software;
        }

        public override Software Get(int id)
        {
            var parameters = new List<FbParameter> { new FbParameter("@SOFTWAREID", id) };
            // A soft-deleted id reads like an absent one. With no row, a blank Software is
            // returned, never null.
            var dataSet = GetDataSet("SELECT FIRST 1 * FROM TBL_SOFTWARE WHERE SOFTWAREID = @SOFTWAREID AND ISDELETED = 0;", parameters);

            var software = new Software();
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                software = Get(dataSet.Tables[0].Rows[0]);
            }

            return software;
        }

        public override IList<Software> Get()
        {
            // Rows are ordered by id, so the earliest-added live row comes first.
            var dataSet = GetDataSet("SELECT * FROM TBL_SOFTWARE WHERE ISDELETED = 0 ORDER BY SOFTWAREID;");
            var list = new List<Software>();

            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                list.Add(Get(row));
            }

            return list;
        }

        public override Software Save(Software software)
        {
            // A new entity is first inserted by Add, which writes only the id and email, and the
            // update below then fills every other column on that id. Example: Id 0 comes in, Add
            // takes the next generator value, say 7, and the UPDATE runs WHERE SOFTWAREID = 7. The
            // two steps use separate connections and transactions.
            if (software.Id == 0)
            {
                software = Add(software);
            }

            const string sql = @"UPDATE    TBL_SOFTWARE
                 SET        EMAIL                 = @EMAIL,
                            FULLNAME              = @FULLNAME,
                            ACTIVATIONKEY         = @ACTIVATIONKEY,
                            USERID                = @USERID,
                            SUPPORTEXPIRATIONDATE = @SUPPORTEXPIRATIONDATE,
                            ANNOUNCEMENTS         = @ANNOUNCEMENTS,
                            LASTESTVERSION        = @LASTESTVERSION,
                            ANNOUNCEMENTSDATE     = @ANNOUNCEMENTSDATE,
                            LASTREFRESHEDDATE     = @LASTREFRESHEDDATE,
                            ISDELETED             = @ISDELETED
                WHERE       SOFTWAREID            = @SOFTWAREID;";

            var cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);
            var transaction = cvSecurity.Connection.BeginTransaction();
            var command = new FbCommand(sql, cvSecurity.Connection, transaction) { CommandType = CommandType.Text };
            command.Parameters.AddWithValue("@EMAIL", software.Email ?? string.Empty);
            command.Parameters.AddWithValue("@FULLNAME", software.FullName ?? string.Empty);
            command.Parameters.AddWithValue("@ACTIVATIONKEY", software.ActivationKey ?? string.Empty);
            command.Parameters.AddWithValue("@USERID", software.UserId);
            command.Parameters.AddWithValue("@SUPPORTEXPIRATIONDATE", ToDbDate(software.SupportExpirationDate));
            command.Parameters.AddWithValue("@ANNOUNCEMENTS", software.Announcements ?? string.Empty);
            command.Parameters.AddWithValue("@LASTESTVERSION", software.LastestVersion ?? string.Empty);
            command.Parameters.AddWithValue("@ANNOUNCEMENTSDATE", ToDbDate(software.AnnouncementsDate));
            command.Parameters.AddWithValue("@LASTREFRESHEDDATE", ToDbDate(software.LastRefreshedDate));
            command.Parameters.AddWithValue("@ISDELETED", software.IsDeleted);
            command.Parameters.AddWithValue("@SOFTWAREID", software.Id);

            // The connection is closed in the finally even if the update throws, and the commit
            // runs only after the update succeeds.
            try
            {
                command.ExecuteNonQuery();
                transaction.Commit();
                transaction.Dispose();
            }
            finally
            {
                cvSecurity.Disconnect();
            }

            return software;
        }

        public override void Remove(Software software)
        {
            // This is a soft delete: every read here filters on ISDELETED = 0, so the row drops
            // out of Get(id) and Get(). An entity with Id 0 is added first by Save, so the result
            // is a new row already marked deleted.
            software.IsDeleted = 1;
            Save(software);
        }

        public override Software Add(Software software)
        {
            var cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            // Each call advances TBL_SOFTWARE_ID_GEN by one and reads the value through the
            // one-row rdb$database table, reserving the id before the insert.
            var command = new FbCommand("SELECT GEN_ID(TBL_SOFTWARE_ID_GEN,1) AS ID FROM rdb$database; ", cvSecurity.Connection)
            {
                CommandType = CommandType.Text
            };

            try
            {
                var reader = command.ExecuteReader();
                if (reader.Read())
                {
                    var id = Convert.ToInt32(reader["ID"]);
                    reader.Close();

                    var transaction = cvSecurity.Connection.BeginTransaction();
                    // Only the key and email go in here, and the other columns keep the table's
                    // defaults until Save runs its update.
                    command = new FbCommand("INSERT INTO TBL_SOFTWARE (SOFTWAREID, EMAIL) VALUES (@SOFTWAREID, @EMAIL);", cvSecurity.Connection, transaction)
                    {
                        CommandType = CommandType.Text
                    };
                    command.Parameters.AddWithValue("@SOFTWAREID", id);
                    command.Parameters.AddWithValue("@EMAIL", software.Email ?? string.Empty);

                    command.ExecuteNonQuery();
                    transaction.Commit();
                    transaction.Dispose();

                    // The new id is set on the entity only after the commit. If the generator
                    // yields no row, the Id stays as it was, which is 0 when Save is the caller.
                    software.Id = id;
                }
            }
            finally
            {
                cvSecurity.Disconnect();
            }

            return software;
        }

        private static DateTime ToDateTime(object value)
        {
            // Only DBNull maps to the default date; any other value goes to Convert.ToDateTime and
            // may throw.
            return Convert.IsDBNull(value) ? DateTime.Parse(Functions.DefaultDate) : Convert.ToDateTime(value);
        }

        private static object ToDbDate(DateTime value)
        {
            // The result is boxed to object so one parameter value can carry either DBNull.Value
            // or the DateTime, and Functions.IsDefaultDate decides which.
            return Functions.IsDefaultDate(value) ? DBNull.Value : (object)value;
        }
    }
}
