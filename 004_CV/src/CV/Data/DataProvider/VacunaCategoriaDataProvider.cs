/*
 * Maps the LK_VACUNA_CAT vaccine category table to VacunaCategoria objects and back. Rows are read
 * through the base class's GetDataSet, filtered to ISDELETED = 0 and converted by Get(DataRow),
 * while each write opens its own CvSecurity connection, commits in a transaction and disconnects
 * in a finally block. Remove is a soft delete that sets ISDELETED to 1 through Save, and Add draws
 * its key from the LK_VACUNA_CAT_ID_GEN generator before inserting.
 */
using CV.Core.Entities;
using System;
using System.Data;
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;


namespace CV.Data.DataProvider
{
    public class VacunaCategoriaDataProvider : BaseDataProvider<VacunaCategoria>
    {
        /// <summary>
        /// CV3_VACUNACATID is unboxed straight to int, so when not null that column must come back
        /// as INTEGER; a null leaves Cv3VacunaCatId at its default. A null or unconvertible
        /// creation date falls back to Functions.DefaultDate.
        /// </summary>
        public override VacunaCategoria Get(DataRow row)
        {
            VacunaCategoria vacunaCategoria = new VacunaCategoria()
            {
                Id = (int)row["VACUNACATID"],
                Categoria = row["CATEGORIA"].ToString()
            };

            try
            {
                vacunaCategoria.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                vacunaCategoria.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }
            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                vacunaCategoria.IsDeleted = (int)(short)row["ISDELETED"];
            }
            if (!Convert.IsDBNull(row["CV3_VACUNACATID"]))
            {
                vacunaCategoria.Cv3VacunaCatId = (int)row["CV3_VACUNACATID"];
            }

            return vacunaCategoria;
        }
        /// <summary>
        /// Returns a new, unloaded VacunaCategoria rather than null when no live row has this id.
        /// </summary>
        public override VacunaCategoria Get(int id)
        {
            string sql = "SELECT FIRST 1 * FROM LK_VACUNA_CAT WHERE VACUNACATID = " + id.ToString() + " AND ISDELETED = 0;";
            DataSet ds = GetDataSet(sql);
            VacunaCategoria vacunaCategoria = new VacunaCategoria();

            if (ds.Tables[0].Rows.Count > 0)
            {
                vacunaCategoria = Get(ds.Tables[0].Rows[0]);
            }
            return vacunaCategoria;
        }
        public override IList<VacunaCategoria> Get()
        {
            DataSet ds = GetDataSet("SELECT * FROM LK_VACUNA_CAT WHERE ISDELETED = 0;");
            List<VacunaCategoria> vacunaCategorias = new List<VacunaCategoria>();

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    VacunaCategoria vacunaCategoria = Get(r);
                    vacunaCategorias.Add(vacunaCategoria);
                }
            }
            return vacunaCategorias;
        }
        /// <summary>
        /// An Id of 0 means the category was never added, so it is returned without touching the
        /// database. Save is the only writer of CV3_VACUNACATID, since Add inserts just the id and
        /// the name.
        /// </summary>
        public override VacunaCategoria Save(VacunaCategoria vacunaCategoria)
        {
            if (vacunaCategoria.Id == 0)
            {
                return vacunaCategoria;
            }
            string sql = @"UPDATE    LK_VACUNA_CAT 
                 SET        CATEGORIA         = @CATEGORIA,                            
                            CV3_VACUNACATID   = {0},                            
                            ISDELETED         = {1}
                WHERE       VACUNACATID       = {2};";
            string categoria = Functions.RemoveSpecialCharacters(vacunaCategoria.Categoria);
            sql = string.Format(sql, vacunaCategoria.Cv3VacunaCatId, vacunaCategoria.IsDeleted, vacunaCategoria.Id);

            CvSecurity cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);
            FbTransaction transaction = cvSecurity.Connection.BeginTransaction();
            FbCommand command = new FbCommand(sql, cvSecurity.Connection, transaction) { CommandType = CommandType.Text };
            command.Parameters.AddWithValue("@CATEGORIA", categoria ?? string.Empty);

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
            return vacunaCategoria;
        }
        /// <summary>
        /// Flags the passed object as deleted and saves it, so the row stays in the table but drops
        /// out of every Get.
        /// </summary>
        public override void Remove(VacunaCategoria vacunaCategoria)
        {
            vacunaCategoria.IsDeleted = 1;
            Save(vacunaCategoria);
        }
        public override VacunaCategoria Add(VacunaCategoria vacunaCategoria)
        {
            CvSecurity cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            string sql = "SELECT GEN_ID(LK_VACUNA_CAT_ID_GEN,1) AS ID FROM rdb$database; ";
            FbCommand command = new FbCommand(sql, cvSecurity.Connection);
            command.CommandType = CommandType.Text;

            try
            {
                // The using disposes the reader when the if finishes; the explicit Close is still
                // needed so the insert can run on the same connection while that scope is open.
                using (FbDataReader reader = command.ExecuteReader())
                if (reader.Read())
                {
                    // Convert.ToInt16 throws OverflowException once the generator passes 32767;
                    // the finally still disconnects, but the generator value is already consumed.
                    short id = Convert.ToInt16(reader["ID"]);
                    reader.Close();
                    sql = @"INSERT INTO LK_VACUNA_CAT (VACUNACATID, CATEGORIA) VALUES ({0},@CATEGORIA);";
                    string categoria = Functions.RemoveSpecialCharacters(vacunaCategoria.Categoria);

                    sql = string.Format(sql, id);

                    FbTransaction transaction = cvSecurity.Connection.BeginTransaction();
                    command = new FbCommand(sql, cvSecurity.Connection, transaction) { CommandType = CommandType.Text };
                    command.Parameters.AddWithValue("@CATEGORIA", categoria ?? string.Empty);

                    command.ExecuteNonQuery();
                    transaction.Commit();
                    transaction.Dispose();

                    // Assigned only after the commit, so a failed insert leaves the caller's Id
                    // unchanged.
                    vacunaCategoria.Id = id;
                }
            }
            finally
            {
                cvSecurity.Disconnect();
            }

            return vacunaCategoria;
        }
    }
}
