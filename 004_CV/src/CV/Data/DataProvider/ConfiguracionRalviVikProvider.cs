/*
 * Reads and writes configuration values kept in TBL_CONFIG_CV, one row per category, where the
 * CATEGORIAID column is the key that ConfigCv exposes as Id. Reads go through GetDataSet, skip
 * rows flagged by ISDELETED, and convert each row with Get(DataRow). Save, Add and Remove each
 * open a CvSecurity connection, run one statement in a transaction and disconnect in a finally
 * block. Remove here issues a real DELETE instead of setting ISDELETED, so a removed category is
 * gone from the table rather than hidden.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using FirebirdSql.Data.FirebirdClient;
using CV.Core.Entities;

namespace CV.Data.DataProvider
{
    public class ConfiguracionRalviVikProvider : BaseDataProvider<ConfigCv>
    {
        /// <summary>
        /// Id comes from CATEGORIAID through Convert.ToInt32, which throws when the column is
        /// DBNull; a null VALOR becomes an empty string.
        /// </summary>
        public override ConfigCv Get(DataRow row)
        {
            ConfigCv configCv = new ConfigCv
            {
                Id = Convert.ToInt32(row["CATEGORIAID"]),
                Valor = row["VALOR"].ToString()
            };

            // A missing or unreadable creation date falls back to Functions.DefaultDate instead of
            // failing the row.
            try
            {
                configCv.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                configCv.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            // The cast needs ISDELETED to arrive as a short; when the column is null, IsDeleted
            // keeps the entity's default.
            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                configCv.IsDeleted = (short) row["ISDELETED"];
            }

            return configCv;
        }

        /// <summary>
        /// Returns the live row for category id, or a new, unfilled ConfigCv when no such row
        /// exists or it is flagged.
        /// </summary>
        public override ConfigCv Get(int id)
        {
            string sql =
                $"SELECT FIRST 1 * FROM TBL_CONFIG_CV WHERE CATEGORIAID = {id} AND ISDELETED = 0;";

            DataSet ds = GetDataSet(sql);

            ConfigCv configCv = new ConfigCv();

            if (ds.Tables[0].Rows.Count > 0)
            {
                configCv = Get(ds.Tables[0].Rows[0]);
            }

            return configCv;
        }

        public override IList<ConfigCv> Get()
        {
            DataSet ds = GetDataSet("SELECT * FROM TBL_CONFIG_CV WHERE ISDELETED = 0;");

            List<ConfigCv> configCvs = new List<ConfigCv>();

            // With no rows the loop is skipped and an empty list is returned.
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    ConfigCv configCv = Get(row);

                    configCvs.Add(configCv);
                }
            }

            return configCvs;
        }

        public override ConfigCv Save(ConfigCv configCv)
        {

            // An Id of 0 is not written, so saving it does nothing and returns the input.
            if (configCv.Id == 0)
                return configCv;

            // CATEGORIAID is set to the same value it is matched on ({0} and {3} are both Id), so
            // the key never changes; only VALOR and ISDELETED change.
            const string sqlFormat = @"UPDATE    TBL_CONFIG_CV 
                 SET        CATEGORIAID         = {0},
                            VALOR               = '{1}',                                                      
                            ISDELETED           = {2}
                WHERE       CATEGORIAID         = {3};";

            string vauloirConfig = Functions.RemoveSpecialCharacters(configCv.Valor);

            string sql = string.Format(sqlFormat,
                configCv.Id,
                vauloirConfig,
                configCv.IsDeleted,
                configCv.Id);

            CvSecurity security = new CvSecurity();

            security.Connect(CvSecurity.Database.MiConsultorio);

            FbTransaction transaction = security.Connection.BeginTransaction();

            FbCommand command = new FbCommand(sql, security.Connection, transaction);
            command.CommandType = CommandType.Text;

            // Commit happens only when the update succeeds; the connection is released in finally
            // even if it throws.
            try
            {
                command.ExecuteNonQuery();
                transaction.Commit();
                transaction.Dispose();
            }
            finally
            {
                security.Disconnect();
            }

            return configCv;
        }

        /// <summary>
        /// Permanently deletes the row for the entity's category; Connect sits inside the try, so
        /// Disconnect runs even if connecting fails.
        /// </summary>
        public override void Remove(ConfigCv configCv)
        {
            CvSecurity security = new CvSecurity();

            try
            {
                security.Connect(CvSecurity.Database.MiConsultorio);

                string sql = $"DELETE FROM TBL_CONFIG_CV WHERE CATEGORIAID = {configCv.Id};";

                FbTransaction transaction = security.Connection.BeginTransaction();

                DbCommand command = new FbCommand(sql, security.Connection, transaction);
                command.CommandType = CommandType.Text;
                command.ExecuteNonQuery();

                transaction.Commit();
                transaction.Dispose();
            }
            finally
            {
                security.Disconnect();
            }
        }

        /// <summary>
        /// Inserts a category with its cleaned value; ISDELETED and FECHADECREACION are not listed,
        /// so the table supplies whatever it holds for them.
        /// </summary>
        public override ConfigCv Add(ConfigCv configCv)
        {
            CvSecurity security = new CvSecurity();

            security.Connect(CvSecurity.Database.MiConsultorio);

            try
            {
                string sql = "INSERT INTO TBL_CONFIG_CV (CATEGORIAID, VALOR) VALUES ({0},'{1}');";

                string valorConfig = Functions.RemoveSpecialCharacters(configCv.Valor);
                string insertSql = string.Format(sql, configCv.Id, valorConfig);
            
                FbTransaction transaction = security.Connection.BeginTransaction();

                DbCommand command = new FbCommand(insertSql, security.Connection, transaction);
                command.CommandType = CommandType.Text;
                command.ExecuteNonQuery();

                transaction.Commit();
                transaction.Dispose();
            }
            finally
            {
                security.Disconnect();
            }

            return configCv;
        }

        /// <summary>
        /// Finds a category by its enum value cast to int: a member whose value is 3 matches the
        /// row with CATEGORIAID 3. Every live row is loaded first, and the result is null when none
        /// matches.
        /// </summary>
        public ConfigCv Get(ConfigCvCategoria categoria)
        {
            return
                ((List<ConfigCv>)Get())
                .Find(item => item.Id == (int) categoria);
        }
    }
}
