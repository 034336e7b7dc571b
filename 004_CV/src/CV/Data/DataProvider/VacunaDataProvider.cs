/*
 * Maps the LK_VACUNA vaccine table to Vacuna objects and back. Get(DataRow) turns a row into a
 * Vacuna, the id and list reads feed it rows from the base class's GetDataSet filtered to
 * ISDELETED = 0, and GetByCv3VacunaId searches that list in memory. Each write opens its own
 * CvSecurity connection, commits one statement in a transaction and disconnects in a finally
 * block; Remove is a soft delete that goes through Save.
 */
using CV.Core.Entities;
using System;
using System.Data;
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;


namespace CV.Data.DataProvider
{
    public class VacunaDataProvider : BaseDataProvider<Vacuna>
    {
        /// <summary>
        /// CV3_VACUNAID is read through Convert.ToInt16, so a stored value outside -32768 to 32767
        /// throws OverflowException and fails the whole row; a null leaves the default. A null or
        /// bad creation date falls back to Functions.DefaultDate.
        /// </summary>
        public override Vacuna Get(DataRow row)
        {
            Vacuna vacuna = new Vacuna()
            {
                Id = (int)row["VACUNAID"],
                Descripcion = row["DESCRIPCION"].ToString(),
                Notas = row["NOTAS"].ToString()
            };

            try
            {
                vacuna.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                vacuna.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }
            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                vacuna.IsDeleted = (int)(short)row["ISDELETED"];
            }
            if (!Convert.IsDBNull(row["CV3_VACUNAID"]))
            {
                vacuna.Cv3VacunaId = (int)Convert.ToInt16(row["CV3_VACUNAID"]);
            }

            return vacuna;
        }
        /// <summary>
        /// A miss returns a new, unloaded Vacuna rather than null.
        /// </summary>
        public override Vacuna Get(int id)
        {
            string sql = "SELECT FIRST 1 * FROM LK_VACUNA WHERE VACUNAID = " + id.ToString() + " AND ISDELETED = 0;";
            DataSet ds = GetDataSet(sql);
            Vacuna vacuna = new Vacuna();

            if (ds.Tables[0].Rows.Count > 0)
            {
                vacuna = Get(ds.Tables[0].Rows[0]);
            }
            return vacuna;
        }
        public override IList<Vacuna> Get()
        {
            DataSet ds = GetDataSet("SELECT * FROM LK_VACUNA WHERE ISDELETED = 0;");
            List<Vacuna> vacunas = new List<Vacuna>();

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    Vacuna vacuna = Get(r);
                    vacunas.Add(vacuna);
                }
            }
            return vacunas;
        }
        /// <summary>
        /// Writes description, notes, CV3_VACUNAID and the delete flag of an existing vaccine; an
        /// Id of 0 is returned without touching the database. Text goes through parameters and the
        /// numbers are formatted into the SQL.
        /// </summary>
        public override Vacuna Save(Vacuna vacuna)
        {
            if (vacuna.Id == 0)
            {
                return vacuna;
            }
            string sql = @"UPDATE    LK_VACUNA 
                 SET        DESCRIPCION         = @DESCRIPCION,
                            NOTAS               = @NOTAS,
                            CV3_VACUNAID        = {0},                            
                            ISDELETED           = {1}
                WHERE       VACUNAID            = {2};";
            string descripcion = Functions.RemoveSpecialCharacters(vacuna.Descripcion);
            string notas = Functions.RemoveSpecialCharacters(vacuna.Notas);
            sql = string.Format(sql, vacuna.Cv3VacunaId, vacuna.IsDeleted, vacuna.Id);

            CvSecurity cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);
            FbTransaction transaction = cvSecurity.Connection.BeginTransaction();
            FbCommand command = new FbCommand(sql, cvSecurity.Connection, transaction) { CommandType = CommandType.Text };
            command.Parameters.AddWithValue("@DESCRIPCION", descripcion ?? string.Empty);
            command.Parameters.AddWithValue("@NOTAS", notas ?? string.Empty);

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
            return vacuna;
        }
        /// <summary>
        /// Soft delete: flags the caller's object and saves it, so later Get calls skip the row.
        /// </summary>
        public override void Remove(Vacuna vacuna)
        {
            vacuna.IsDeleted = 1;
            Save(vacuna);
        }
        public override Vacuna Add(Vacuna vacuna)
        {
            CvSecurity cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            string sql = "SELECT GEN_ID(LK_VACUNA_ID_GEN,1) AS ID FROM rdb$database; ";
            FbCommand command = new FbCommand(sql, cvSecurity.Connection);
            command.CommandType = CommandType.Text;

            try
            {
                // The reader is closed by hand before the insert because the same connection runs
                // the next command.
                FbDataReader reader = command.ExecuteReader();
                if (reader.Read())
                {
                    // Convert.ToInt16 throws OverflowException once the generator passes 32767,
                    // and the generator value is consumed either way.
                    short id = Convert.ToInt16(reader["ID"]);
                    reader.Close();
                    // Only id and description are inserted; NOTAS and CV3_VACUNAID can be set
                    // afterwards through Save.
                    sql = @"INSERT INTO LK_VACUNA (VACUNAID, DESCRIPCION) VALUES ({0},@DESCRIPCION);";
                    string descripcion = Functions.RemoveSpecialCharacters(vacuna.Descripcion);

                    sql = string.Format(sql, id);

                    FbTransaction transaction = cvSecurity.Connection.BeginTransaction();
                    command = new FbCommand(sql, cvSecurity.Connection, transaction) { CommandType = CommandType.Text };
                    command.Parameters.AddWithValue("@DESCRIPCION", descripcion ?? string.Empty);

                    command.ExecuteNonQuery();
                    transaction.Commit();
                    transaction.Dispose();

                    vacuna.Id = (int)id;
                }
            }
            finally
            {
                cvSecurity.Disconnect();
            }

            return vacuna;
        }
        /// <summary>
        /// Loads all live vaccines and returns the first whose Cv3VacunaId matches; List.Find
        /// yields the type's default when none does.
        /// </summary>
        public Vacuna GetByCv3VacunaId(int cv3VacunaId) {
            return ((List<Vacuna>)this.Get()).Find(x => x.Cv3VacunaId == cv3VacunaId);
        }
    }
}
