/*
 * Maps rows of the LK_CIE_CAT table to CieCategoria objects and writes them back through Firebird.
 * Reads go through the inherited GetDataSet, and each fetched row passes through Get(DataRow), so
 * the column mapping lives in one place. Writes open their own CvSecurity connection to the
 * MiConsultorio database, run inside a transaction and disconnect in a finally block. Deletion is
 * soft: Remove sets IsDeleted to 1 and reuses Save, and every query filters on ISDELETED = 0. Add
 * takes a new key from the LK_CIE_CAT_ID_GEN generator before inserting, and the int lookup
 * delegates to the string one.
 */
namespace CV.Data.DataProvider
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using FirebirdSql.Data.FirebirdClient;
    using CV.Core.Entities;

    public class CieCategoriaDataProvider : BaseDataProvider<CieCategoria>
    {
        /// <summary>
        /// Builds one entity from a row. String columns go through ToString, so a DBNull becomes an
        /// empty string rather than null.
        /// </summary>
        public override CieCategoria Get(DataRow row)
        {
            var cieCategoria = new CieCategoria
            {
                CategoriaId = row["CATEGORIAID"].ToString(),
                ParentCategoriaId = row["PARENTCATEGORIAID"].ToString(),
                Categoria = row["CATEGORIA"].ToString()
            };

            // Any failure converting the creation date falls back to the date parsed from
            // Functions.DefaultDate instead of propagating. A DBNull in the column is one such
            // failure.
            try
            {
                cieCategoria.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                cieCategoria.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            // IsDeleted keeps its default when the column is NULL. Otherwise the unboxing cast
            // requires the value to be boxed as a short.
            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                cieCategoria.IsDeleted = (short)row["ISDELETED"];
            }

            return cieCategoria;
        }

        /// <summary>
        /// Returns only rows with ISDELETED = 0. An empty table yields an empty list, never null.
        /// </summary>
        public override IList<CieCategoria> Get()
        {
            var sql = "SELECT * FROM LK_CIE_CAT WHERE ISDELETED = 0;";
            var ds = GetDataSet(sql);

            var cieCategorias = new List<CieCategoria>();

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    var cieCategoria = Get(row);
                    cieCategorias.Add(cieCategoria);
                }
            }

            return cieCategorias;
        }

        /// <summary>
        /// Updates an existing row keyed by CategoriaId. With a null or empty id nothing is written
        /// and the argument comes back unchanged. FECHADECREACION is not touched.
        /// </summary>
        public override CieCategoria Save(CieCategoria cieCategoria)
        {
            if (string.IsNullOrEmpty(cieCategoria.CategoriaId))
            {
                return cieCategoria;
            }

            var sql = @"UPDATE    LK_CIE_CAT 
                 SET        PARENTCATEGORIAID  = @PARENTCATEGORIAID,
                            CATEGORIA    = @CATEGORIA,                            
                            ISDELETED    = {0}
                WHERE       CATEGORIAID  = @CATEGORIAID;";

            var parentCategoriaId = Functions.RemoveSpecialCharacters(cieCategoria.ParentCategoriaId);
            var categoria = Functions.RemoveSpecialCharacters(cieCategoria.Categoria);
            var categoriaId = Functions.RemoveSpecialCharacters(cieCategoria.CategoriaId);

            // IsDeleted is numeric, so it is formatted straight into the {0} placeholder. The
            // three text values travel as command parameters.
            var sqlCmd = string.Format(sql, cieCategoria.IsDeleted);
            var security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);

            // Commit runs only if ExecuteNonQuery succeeds. An exception skips it and goes
            // straight to Disconnect in the finally block.
            var transaction = security.Connection.BeginTransaction();
            var cmd = new FbCommand(sqlCmd, security.Connection, transaction) { CommandType = CommandType.Text };
            cmd.Parameters.AddWithValue("@PARENTCATEGORIAID", parentCategoriaId);
            cmd.Parameters.AddWithValue("@CATEGORIA", categoria);
            cmd.Parameters.AddWithValue("@CATEGORIAID", categoriaId);
            try
            {
                cmd.ExecuteNonQuery();
                transaction.Commit();
                transaction.Dispose();
            }
            finally
            {
                security.Disconnect();
            }

            return cieCategoria;
        }

        /// <summary>
        /// Soft delete: flags the entity and persists the flag through Save. For an entity without
        /// a CategoriaId, the flag is set in memory only.
        /// </summary>
        public override void Remove(CieCategoria cieCategoria)
        {
            cieCategoria.IsDeleted = 1;
            Save(cieCategoria);
        }

        /// <summary>
        /// Reserves the next generator value in a statement outside the transaction, then inserts
        /// only CATEGORIAID and CATEGORIA. ParentCategoriaId and IsDeleted are not written here.
        /// </summary>
        public override CieCategoria Add(CieCategoria cieCategoria)
        {
            var security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);

            var cmd = new FbCommand("SELECT GEN_ID(LK_CIE_CAT_ID_GEN,1) AS ID FROM rdb$database; ", security.Connection) { CommandType = CommandType.Text };
            try
            {
                var reader = cmd.ExecuteReader();
                // If the generator query returns no row, nothing is inserted and the entity comes
                // back with its CategoriaId unchanged.
                if (reader.Read())
                {
                    var newId = reader["ID"].ToString();
                    // Closed here, before a new command and transaction start on the same
                    // connection.
                    reader.Close();
                    var sql = @"INSERT INTO LK_CIE_CAT (CATEGORIAID, CATEGORIA) VALUES (@CATEGORIAID, @CATEGORIA);";

                    var categoriaId = Functions.RemoveSpecialCharacters(newId);
                    var categoria = Functions.RemoveSpecialCharacters(cieCategoria.Categoria);

                    var transaction = security.Connection.BeginTransaction();
                    cmd = new FbCommand(sql, security.Connection, transaction) { CommandType = CommandType.Text };
                    cmd.Parameters.AddWithValue("@CATEGORIAID", categoriaId);
                    cmd.Parameters.AddWithValue("@CATEGORIA", categoria);
                    cmd.ExecuteNonQuery();
                    transaction.Commit();
                    transaction.Dispose();

                    // Set only after the commit, so a failed insert leaves the entity's id as it
                    // was.
                    cieCategoria.CategoriaId = newId;
                }
            }
            finally
            {
                security.Disconnect();
            }

            return cieCategoria;
        }

        /// <summary>
        /// Delegates to the string overload; for example, 42 becomes "42".
        /// </summary>
        public override CieCategoria Get(int id)
        {
            return Get(id.ToString());
        }

        /// <summary>
        /// Returns a new, empty CieCategoria rather than null when no undeleted row has this id.
        /// </summary>
        public CieCategoria Get(string id)
        {
            id = Functions.RemoveSpecialCharacters(id);
            var sql = "SELECT FIRST 1 * FROM LK_CIE_CAT WHERE CATEGORIAID = '" + id + "' AND ISDELETED = 0;";
            var ds = GetDataSet(sql);

            CieCategoria cieCategoria = new CieCategoria();

            if (ds.Tables[0].Rows.Count > 0)
            {
                cieCategoria = Get(ds.Tables[0].Rows[0]);
            }

            return cieCategoria;
        }

        /// <summary>
        /// With includeSubCategorias true, returns the undeleted children of parentCategoriaId; a
        /// null parent is treated as an empty string and matches rows whose PARENTCATEGORIAID is
        /// ''. With false, parentCategoriaId is ignored and the top-level categories, whose parent
        /// is empty or NULL, are returned.
        /// </summary>
        public IList<CieCategoria> Get(bool includeSubCategorias, string parentCategoriaId)
        {
            string sql;

            if (includeSubCategorias)
            {
                parentCategoriaId = Functions.RemoveSpecialCharacters(parentCategoriaId ?? string.Empty);
                sql = "SELECT * FROM LK_CIE_CAT WHERE PARENTCATEGORIAID = '" + parentCategoriaId + "' AND ISDELETED = 0;";
            }
            else
            {
                sql = "SELECT * FROM LK_CIE_CAT WHERE (PARENTCATEGORIAID = '' OR PARENTCATEGORIAID IS NULL) AND ISDELETED = 0;";
            }
            
            var ds = GetDataSet(sql);

            var cieCategorias = new List<CieCategoria>();

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    var cieCategoria = Get(row);
                    cieCategorias.Add(cieCategoria);
                }
            }

            return cieCategorias;
        }
    }
}
