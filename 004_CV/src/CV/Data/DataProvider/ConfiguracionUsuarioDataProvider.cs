/*
 * Maps rows of TBL_CONFIG_USUARIO to ConfigUsuario objects and writes them back through Firebird
 * commands. Every read funnels through Get(DataRow). The lookup by user and category loads all
 * non-deleted rows and filters them in memory. An entry must first be created with Add, which
 * takes its key from a generator and inserts only user and category. Only then can Save store
 * Valor and IsDeleted, because Save ignores objects whose Id is 0. Each write opens its own
 * connection and transaction and disconnects in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CV.Core.Entities;

namespace CV.Data.DataProvider
{
    /// <summary>
    /// Classe para gerenciar os dados de ConfigUsuario.
    /// </summary>
    public class ConfiguracionUsuarioDataProvider : BaseDataProvider<ConfigUsuario>
    {
        /// <summary>
        /// Converts one result row into a ConfigUsuario. PKID is unboxed with a direct cast, so it
        /// must arrive as Int32. USUARIOID and CATEGORIAID go through Convert and accept other
        /// numeric types, and CATEGORIAID becomes the enum by its number.
        /// </summary>
        public override ConfigUsuario Get(DataRow row)
        {
            ConfigUsuario item = new ConfigUsuario();

            // Id.
            item.Id = (int)row["PKID"];

            // UsuarioID.
            item.UsuarioId = Convert.ToInt32(row["USUARIOID"]);

            // CategoriaID.
            item.CategoriaId = (ConfigUsuarioCategoria)Convert.ToInt32(row["CATEGORIAID"]);

            // Valor.
            item.Valor = row["VALOR"].ToString();

            // FechaDeCreacion.
            try
            {
                // Any failure falls back to the date parsed from Functions.DefaultDate, including
                // a DBNull value, which Convert.ToDateTime rejects.
                item.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                item.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            // IsDeleted.
            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                // The double cast first unboxes an Int16, so the column must arrive as a short. A
                // null leaves IsDeleted at the entity's own value.
                item.IsDeleted = (int)(short)row["ISDELETED"];
            }

            return item;
        }

        public override ConfigUsuario Get(int id)
        {
            // Soft-deleted rows are excluded. When nothing matches, a new ConfigUsuario is
            // returned instead of null.
            string sql = string.Format("SELECT FIRST 1 * FROM TBL_CONFIG_USUARIO WHERE PKID = {0} AND ISDELETED = 0;", id);
            DataSet dataSet = this.GetDataSet(sql);
            ConfigUsuario item = new ConfigUsuario();
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                item = this.Get(dataSet.Tables[0].Rows[0]);
            }

            return item;
        }

        public override IList<ConfigUsuario> Get()
        {
            string sql = "SELECT * FROM TBL_CONFIG_USUARIO WHERE ISDELETED = 0;";
            DataSet dataSet = this.GetDataSet(sql);
            List<ConfigUsuario> list = new List<ConfigUsuario>();
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in dataSet.Tables[0].Rows)
                {
                    ConfigUsuario item = this.Get(row);
                    list.Add(item);
                }
            }

            return list;
        }

        public override ConfigUsuario Save(ConfigUsuario configUsuario)
        {
            // A zero Id means the row was never added, so nothing is written and the object comes
            // back as given.
            if (configUsuario.Id == 0)
            {
                return configUsuario;
            }

            string sql = @"UPDATE    TBL_CONFIG_USUARIO 
                 SET        USUARIOID           = {0},
                            CATEGORIAID         = {1},
                            VALOR               = @VALOR,                                                      
                            ISDELETED           = {2}
                WHERE       PKID                = {3};";

            // Valor passes through Functions.RemoveSpecialCharacters and is bound as @VALOR, while
            // the numeric fields are formatted into the SQL text. A null result is sent as an
            // empty string.
            string valor = Functions.RemoveSpecialCharacters(configUsuario.Valor);
            string actualSql = string.Format(
                sql,
                configUsuario.UsuarioId,
                (int)configUsuario.CategoriaId,
                configUsuario.IsDeleted,
                configUsuario.Id);

            CvSecurity conn = new CvSecurity();
            conn.Connect(CvSecurity.Database.MiConsultorio);
            FirebirdSql.Data.FirebirdClient.FbTransaction t = conn.Connection.BeginTransaction();

            FirebirdSql.Data.FirebirdClient.FbCommand cmd = new FirebirdSql.Data.FirebirdClient.FbCommand(actualSql, conn.Connection, t);
            cmd.CommandType = CommandType.Text;
            cmd.Parameters.AddWithValue("@VALOR", valor ?? string.Empty);

            try
            {
                // Ejecuta el comando.
                cmd.ExecuteNonQuery();
                // The commit is reached only when the update runs without an exception. The
                // finally block disconnects in either case.
                t.Commit();
                t.Dispose();
            }
            finally
            {
                conn.Disconnect();
            }

            return configUsuario;
        }

        public override void Remove(ConfigUsuario configUsuario)
        {
            CvSecurity conn = new CvSecurity();

            try
            {
                conn.Connect(CvSecurity.Database.MiConsultorio);

                // This removes the row itself by PKID, unlike the ISDELETED flag that Save writes
                // and the read queries filter on.
                string sql = string.Format("DELETE FROM TBL_CONFIG_USUARIO WHERE PKID = {0};", configUsuario.Id);
                FirebirdSql.Data.FirebirdClient.FbTransaction t = conn.Connection.BeginTransaction();
                IDbCommand cmd = new FirebirdSql.Data.FirebirdClient.FbCommand(sql, conn.Connection, t);

                cmd.CommandType = CommandType.Text;

                cmd.ExecuteNonQuery();
                t.Commit();
                t.Dispose();
            }
            finally
            {
                conn.Disconnect();
            }
        }

        public override ConfigUsuario Add(ConfigUsuario configUsuario)
        {
            CvSecurity conn = new CvSecurity();
            conn.Connect(CvSecurity.Database.MiConsultorio);

            //Obtener generador
            FirebirdSql.Data.FirebirdClient.FbCommand cmdId = new FirebirdSql.Data.FirebirdClient.FbCommand("SELECT GEN_ID(TBL_CONFIG_USUARIO_PKID_GEN,1) AS ID FROM rdb$database; ", conn.Connection);

            cmdId.CommandType = CommandType.Text;

            try
            {
                // The generator value is read on its own command, before the insert transaction
                // begins. If no row is read, Id stays as it was.
                FirebirdSql.Data.FirebirdClient.FbDataReader drId = cmdId.ExecuteReader();
                if (drId.Read())
                {
                    int id = Convert.ToInt32(drId["ID"]);
                    drId.Close();
                    // Only the key, user and category are inserted. Valor and IsDeleted of the
                    // passed object need a following Save.
                    string sql = string.Format(
                        "INSERT INTO TBL_CONFIG_USUARIO (PKID, USUARIOID, CATEGORIAID) VALUES ({0},{1},{2});",
                        id,
                        configUsuario.UsuarioId,
                        (int)configUsuario.CategoriaId);
                    FirebirdSql.Data.FirebirdClient.FbTransaction t = conn.Connection.BeginTransaction();
                    cmdId = new FirebirdSql.Data.FirebirdClient.FbCommand(sql, conn.Connection, t);
                    cmdId.CommandType = CommandType.Text;
                    cmdId.ExecuteNonQuery();

                    t.Commit();
                    t.Dispose();

                    // Coloca en el objeto el id generado.
                    configUsuario.Id = id;
                }

                drId.Close();
            }
            finally
            {
                conn.Disconnect();
            }

            return configUsuario;
        }

        /// <summary>
        /// Returns the first non-deleted entry matching both user and category, or null when none
        /// does, since List.Find yields the default on no match. The cast holds because Get()
        /// builds a List.
        /// </summary>
        public ConfigUsuario Get(int usuarioId, ConfigUsuarioCategoria categoria)
        {
            return ((List<ConfigUsuario>)this.Get()).Find(item => item.UsuarioId == usuarioId && item.CategoriaId == categoria);
        }
    }
}
