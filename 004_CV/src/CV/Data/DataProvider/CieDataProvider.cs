/*
 * Maps rows of the LK_CIE table to Cie entities and writes them back. Every read runs a query
 * through GetDataSet that keeps only rows whose ISDELETED is 0, and Get(DataRow) turns each
 * returned row into an entity. Each write opens its own connection through CvSecurity, runs one
 * text command inside a transaction, commits, and disconnects in a finally block. Remove deletes
 * nothing itself: it flags the entity and hands it to Save, so the row stays in the table but no
 * longer appears in any read here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using CV.Core.Entities;

namespace CV.Data.DataProvider
{
    public class CieDataProvider : BaseDataProvider<Cie>
    {
        /// <summary>
        /// Builds a Cie from one query row; the four text columns go through ToString, so a DBNull
        /// value becomes an empty string, not null.
        /// </summary>
        public override Cie Get(DataRow row)
        {
            Cie cie = new Cie
            {
                CieId = row["CIEID"].ToString(),
                Descripcion = row["CIE"].ToString(),
                Codigo = row["CODIGO"].ToString(),
                CategoriaId = row["CATEGORIAID"].ToString(),
            };

            // Convert.ToDateTime throws on DBNull or on a value it cannot convert; any such
            // failure falls back to Functions.DefaultDate instead of aborting the whole mapping.
            try
            {
                cie.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                cie.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            // The unboxing cast needs the column to arrive as a short; a null flag leaves
            // IsDeleted at the entity's default.
            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                cie.IsDeleted = (short)row["ISDELETED"];
            }

            return cie;
        }

        /// <summary>
        /// Looks up one live row by its text key. When nothing matches, a fresh empty Cie is
        /// returned instead of null, so callers must inspect its fields to tell.
        /// </summary>
        public Cie Get(string id)
        {
            // Each single quote is doubled, so a key such as A'1 becomes A''1 and stays inside the
            // quoted literal below; a null id stays null and interpolates as an empty string.
            string safeId = id?.Replace("'", "''");
            string sql = $"SELECT FIRST 1 * FROM LK_CIE WHERE CIEID = '{safeId}' AND ISDELETED = 0;";

            DataSet ds = GetDataSet(sql);

            Cie cie = new Cie();

            if (ds.Tables[0].Rows.Count > 0)
            {
                cie = Get(ds.Tables[0].Rows[0]);
            }

            return cie;
        }

        /// <summary>
        /// Does the same lookup as the string overload, but writes the number unquoted into the
        /// WHERE clause.
        /// </summary>
        public override Cie Get(int id)
        {
            string sql = $"SELECT FIRST 1 * FROM LK_CIE WHERE CIEID = {id} AND ISDELETED = 0;";

            DataSet ds = GetDataSet(sql);

            Cie cie = new Cie();

            if (ds.Tables[0].Rows.Count > 0)
            {
                cie = Get(ds.Tables[0].Rows[0]);
            }

            return cie;
        }

        public override IList<Cie> Get()
        {
            DataSet ds = GetDataSet("SELECT * FROM LK_CIE WHERE ISDELETED = 0;");

            List<Cie> ciePadecimientos = new List<Cie>();

            // The count check only skips the loop; an empty table still yields an empty list,
            // never null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    Cie cie = Get(row);

                    ciePadecimientos.Add(cie);
                }
            }

            return ciePadecimientos;
        }

        /// <summary>
        /// Updates every editable column of the row whose CIEID matches the cleaned key and returns
        /// the same instance unchanged.
        /// </summary>
        public override Cie Save(Cie cie)
        {

            string id = Functions.RemoveSpecialCharacters(cie.CieId);

            // A key that is null, empty, or empty after cleaning is not used, so the method
            // returns without touching the database.
            if (string.IsNullOrEmpty(id))
                return cie;

            const string sqlFormat = @"UPDATE    LK_CIE 
                 SET        CIE                 = '{0}',
                            CODIGO              = '{1}',
                            CATEGORIAID         = '{2}',                            
                            ISDELETED           = {3}
                WHERE       CIEID               = '{4}';";

            string codigo = Functions.RemoveSpecialCharacters(cie.Codigo);
            string categoria = Functions.RemoveSpecialCharacters(cie.CategoriaId);
            string descripcion = Functions.RemoveSpecialCharacters(cie.Descripcion);
            int isDeleted = cie.IsDeleted;

            // The arguments follow the template's placeholders, not the column list: {0} is the
            // description, and the key {4} lands in the WHERE clause.
            string sql = string.Format(sqlFormat,
                                            descripcion,
                                            codigo,
                                            categoria,
                                            isDeleted,
                                            id);

            CvSecurity security = new CvSecurity();

            security.Connect(CvSecurity.Database.MiConsultorio);

            FbTransaction transaction = security.Connection.BeginTransaction();

            FbCommand command = new FbCommand(sql, security.Connection, transaction);
            command.CommandType = CommandType.Text;

            // Commit runs only if the command succeeds; the finally block closes the connection
            // either way, and any exception still reaches the caller.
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

            return cie;
        }

        /// <summary>
        /// Soft delete: setting the flag to 1 and saving hides the row from every query above,
        /// since each one filters on ISDELETED = 0.
        /// </summary>
        public override void Remove(Cie cie)
        {
            cie.IsDeleted = 1;
            Save(cie);
        }

        /// <summary>
        /// Inserts a new row from the four cleaned values; the caller must supply CIEID, and the
        /// passed instance is returned as is.
        /// </summary>
        public override Cie Add(Cie cie)
        {
            CvSecurity security = new CvSecurity();

            security.Connect(CvSecurity.Database.MiConsultorio);

            const string InsertFormat = "INSERT INTO LK_CIE (CIEID, CIE, CODIGO, CATEGORIAID) VALUES ('{0}','{1}','{2}','{3}');";

            string id = Functions.RemoveSpecialCharacters(cie.CieId);
            string descripcion = Functions.RemoveSpecialCharacters(cie.Descripcion);
            string codigo = Functions.RemoveSpecialCharacters(cie.Codigo);
            string categoriaId = Functions.RemoveSpecialCharacters(cie.CategoriaId);
            string sql = string.Format(InsertFormat, id, descripcion, codigo, categoriaId);

            FbTransaction transaction = security.Connection.BeginTransaction();

            FbCommand command = new FbCommand(sql, security.Connection, transaction);
            command.CommandType = CommandType.Text;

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

            return cie;
        }

        /// <summary>
        /// Loads every live row and returns the first whose Codigo equals codigo exactly, or null
        /// when none does; the cast holds because Get() builds a List.
        /// </summary>
        public Cie GetByCodigo(string codigo)
        {
            return
                ((List<Cie>)this.Get())
                .Find(item => item.Codigo == codigo);
        }
    }
}
