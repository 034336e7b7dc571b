/*
 * Maps rows of TBL_INCAPACIDAD to Incapacidad objects and writes them back through the Firebird
 * connection that CvSecurity opens. Reads use the inherited GetDataSet and the row mapper
 * Get(DataRow), and every query keeps only rows with ISDELETED = 0. Save, Add and Remove each open
 * their own connection and transaction and disconnect in a finally block. A new record takes two
 * steps: Add reserves an id from a generator and inserts only that id and the patient id, and Save
 * then writes the remaining columns by that id. Remove never deletes a row; it sets IsDeleted to 1
 * and calls Save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using CV.Core.Entities;

namespace CV.Data.DataProvider
{
    public class IncapacidadDataProvider : BaseDataProvider<Incapacidad>
    {
        /// <summary>
        /// Id, FOLIO and NOTAS are read with no null check, so INCAPACIDADID must be a non-null
        /// integer. A DBNull FOLIO or NOTAS becomes an empty string through ToString.
        /// </summary>
        public override Incapacidad Get(DataRow row)
        {
            var incapacidad = new Incapacidad
            {
                Id = (int)row["INCAPACIDADID"],                
                Folio = row["FOLIO"].ToString(),                                
                Notas = row["NOTAS"].ToString(),                                
            };

            // The two foreign keys are copied only when present, so a null column leaves the
            // entity's own default in place.
            if (!Convert.IsDBNull(row["PACIENTEID"]))
            {
                incapacidad.PacienteId = (int)row["PACIENTEID"];
            }

            if (!Convert.IsDBNull(row["MEDICOID"]))
            {
                incapacidad.MedicoId = (int)row["MEDICOID"];
            }
            
            // Convert.ToDateTime throws for DBNull as well as for unconvertible values. Each catch
            // replaces the date with the parsed Functions.DefaultDate, so a bad date never makes
            // Get fail.
            try
            {
                incapacidad.FechaInicial = Convert.ToDateTime(row["FECHAINICIAL"]);                
            }
            catch {                
                incapacidad.FechaInicial = DateTime.Parse(Functions.DefaultDate);
            }

            try
            {
                incapacidad.FechaFinal = Convert.ToDateTime(row["FECHAFINAL"]);
            }
            catch {               
                incapacidad.FechaFinal = DateTime.Parse(Functions.DefaultDate);
            }

            try
            {
                incapacidad.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                incapacidad.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            // The column arrives boxed as a 16-bit value. Unboxing must name that exact type, so
            // the code casts to short first and then widens to int.
            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                incapacidad.IsDeleted = (int)(short)row["ISDELETED"];
            }

            return incapacidad;
        }

        /// <summary>
        /// When no row with this id has ISDELETED = 0, the result is a newly constructed
        /// Incapacidad rather than null.
        /// </summary>
        public override Incapacidad Get(int id)
        {
            string query = string.Format(
                "SELECT FIRST 1 * FROM TBL_INCAPACIDAD WHERE INCAPACIDADID = {0} AND ISDELETED = 0;", id);

            DataSet ds = GetDataSet(query);
            Incapacidad incapacidad = new Incapacidad();
            if (ds.Tables[0].Rows.Count > 0)
            {
                incapacidad = Get(ds.Tables[0].Rows[0]);
            }

            return incapacidad;
        }

        /// <summary>
        /// Every live row is mapped through Get(DataRow); an empty table gives an empty list, not
        /// null.
        /// </summary>
        public override IList<Incapacidad> Get()
        {
            DataSet ds = GetDataSet("SELECT * FROM TBL_INCAPACIDAD WHERE ISDELETED = 0;");
            List<Incapacidad> incapacidad = new List<Incapacidad>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    Incapacidad _incapacidad = Get(dr);
                    incapacidad.Add(_incapacidad);
                }
            }

            return incapacidad;
        }

        /// <summary>
        /// An Id of 0 means the row was never added, so the entity is returned without any database
        /// call; otherwise the row with that id is overwritten.
        /// </summary>
        public override Incapacidad Save(Incapacidad incapacidad)
        {
            if (incapacidad.Id == default(int)) {
                return incapacidad;
            }

            // string.Format fills the numbered slots, while FOLIO and NOTAS are bound as named
            // command parameters. The date slots receive either a quoted literal or the bare word
            // NULL.
            string query =
                @"UPDATE    TBL_INCAPACIDAD 	  
                SET 	    PACIENTEID = {0},
                            MEDICOID = {1},
                            FOLIO = @FOLIO,
                            FECHAINICIAL = {3},
                            FECHAFINAL = {4},                            
                            NOTAS = @NOTAS,                            
                            ISDELETED = {6}
                WHERE       INCAPACIDADID = {7};";

            string fechaInicial;
            // Dates that Functions.IsDefaultDate flags are written as SQL NULL. Other dates are
            // sent in yyyy-MM-dd form, so the time of day is not stored.
            if (Functions.IsDefaultDate(incapacidad.FechaInicial)) {
                fechaInicial = "NULL";
            }
            else {
                fechaInicial = "'" + incapacidad.FechaInicial.ToString("yyyy-MM-dd") + "' ";
            }

            string fechaFinal;
            if (Functions.IsDefaultDate(incapacidad.FechaFinal))
            {
                fechaFinal = "NULL";
            }
            else
            {
                fechaFinal = "'" + incapacidad.FechaFinal.ToString("yyyy-MM-dd") + "' ";
            }

            // Both texts pass through Functions.RemoveSpecialCharacters before binding, and a null
            // result binds as an empty string.
            var folio = Functions.RemoveSpecialCharacters(incapacidad.Folio);            
            var notas = Functions.RemoveSpecialCharacters(incapacidad.Notas);

            string command = string.Format(query, incapacidad.PacienteId, incapacidad.MedicoId, folio, fechaInicial, fechaFinal, notas, incapacidad.IsDeleted, incapacidad.Id);

            // The commit runs only after ExecuteNonQuery returns without an exception. Disconnect
            // in finally closes the connection whether the update succeeds or throws.
            CvSecurity cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            FirebirdSql.Data.FirebirdClient.FbTransaction myTransaction = cvSecurity.Connection.BeginTransaction();
            FirebirdSql.Data.FirebirdClient.FbCommand cmd = new FirebirdSql.Data.FirebirdClient.FbCommand(command, cvSecurity.Connection, myTransaction)
            {
                CommandType = CommandType.Text,
            };
            cmd.Parameters.AddWithValue("@FOLIO", folio ?? string.Empty);
            cmd.Parameters.AddWithValue("@NOTAS", notas ?? string.Empty);

            try {
                cmd.ExecuteNonQuery();

                myTransaction.Commit();
                myTransaction.Dispose();
            }
            finally {
                cvSecurity.Disconnect();
            }

            return incapacidad;
        }

        /// <summary>
        /// Soft delete: the row stays in the table with ISDELETED = 1, which every read query in
        /// this class filters out. The caller's object is changed in place.
        /// </summary>
        public override void Remove(Incapacidad incapacidad)
        {
            incapacidad.IsDeleted = 1;
            Save(incapacidad);
        }

        /// <summary>
        /// The generator value is fetched with no transaction. The insert then runs in its own
        /// transaction and writes only INCAPACIDADID and PACIENTEID, and the entity gets the new id
        /// only after that commit.
        /// </summary>
        public override Incapacidad Add(Incapacidad incapacidad)
        {
            CvSecurity cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            FirebirdSql.Data.FirebirdClient.FbCommand cmd = new FirebirdSql.Data.FirebirdClient.FbCommand(
              "SELECT GEN_ID(TBL_INCAPACIDAD_GENID,1) AS ID FROM rdb$database; ", cvSecurity.Connection)
            {
                CommandType = System.Data.CommandType.Text,
            };
                        
            try
            {
                FirebirdSql.Data.FirebirdClient.FbDataReader dr = cmd.ExecuteReader();

                // If the generator query returns no row, nothing is inserted and the entity comes
                // back with its Id unchanged.
                if (dr.Read())
                {
                    int id = Convert.ToInt32(dr["ID"]);
                    // The reader is closed before the same connection runs the insert command.
                    dr.Close();

                    string command = string.Format(@"INSERT INTO TBL_INCAPACIDAD (INCAPACIDADID, PACIENTEID) 
                                        VALUES ({0}, {1});", id, incapacidad.PacienteId);                    

                    FirebirdSql.Data.FirebirdClient.FbTransaction myTransaction = cvSecurity.Connection.BeginTransaction();
                    cmd = new FirebirdSql.Data.FirebirdClient.FbCommand(command, cvSecurity.Connection, myTransaction);
                    cmd.CommandType = System.Data.CommandType.Text;

                    cmd.ExecuteNonQuery();

                    myTransaction.Commit();
                    myTransaction.Dispose();

                    incapacidad.Id = id;
                }
            }
            finally
            {
                cvSecurity.Disconnect();
            }

            return incapacidad;
        }

        /// <summary>
        /// All live rows are loaded and searched in memory. The result is the first row whose folio
        /// is exactly equal (case-sensitive), or null when none matches.
        /// </summary>
        public Incapacidad GetByFolio(string folio) {
            return this.Get().ToList().Find(i => i.Folio == folio);                        
        }

        /// <summary>
        /// Builds the list the same way as Get(), limited to one patient's live rows.
        /// </summary>
        public List<Incapacidad> GetByPacienteId(int pacienteId) {
            string query = string.Format("SELECT * FROM TBL_INCAPACIDAD WHERE PACIENTEID = {0} AND ISDELETED = 0;", pacienteId);
            DataSet ds = GetDataSet(query);

            List<Incapacidad> incapacidad = new List<Incapacidad>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    Incapacidad _incapacidad = Get(dr);
                    incapacidad.Add(_incapacidad);
                }
            }

            return incapacidad;
        }

        /// <summary>
        /// Same as GetByPacienteId, but the filter is on MEDICOID.
        /// </summary>
        public List<Incapacidad> GetByMedicoId(int medicoId)
        {
            string query = string.Format("SELECT * FROM TBL_INCAPACIDAD WHERE MEDICOID = {0} AND ISDELETED = 0;", medicoId);
            DataSet ds = GetDataSet(query);

            List<Incapacidad> incapacidad = new List<Incapacidad>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    Incapacidad _incapacidad = Get(dr);
                    incapacidad.Add(_incapacidad);
                }
            }

            return incapacidad;
        }

        /// <summary>
        /// Takes the newest live row, by FECHADECREACION, whose folio starts with "IN-" and returns
        /// its folio. When no such row exists, the result is an empty string.
        /// </summary>
        public string GetLastFolio(){
            DataSet ds = GetDataSet("SELECT FIRST 1 * FROM TBL_INCAPACIDAD WHERE ISDELETED = 0 AND FOLIO LIKE 'IN-%' ORDER BY FECHADECREACION DESC;");

            Incapacidad incapacidad;
            var folio = String.Empty;
            if (ds.Tables[0].Rows.Count > 0)
            {
                incapacidad = Get(ds.Tables[0].Rows[0]);
                folio = incapacidad?.Folio ?? String.Empty;
            }

            return folio;
        }


    }
}
