/*
 * Maps rows of TBL_ENFERMEDAD in the MiConsultorio Firebird database to Enfermedad entities and
 * writes them back. Reads go through the base class's GetDataSet, and every row passes through
 * Get(DataRow), which also loads the related Cie and CieCategoria through singleton providers. Add
 * inserts only the ids and CIEID under a generator-issued key, so the remaining columns stay NULL
 * until a later Save, which rewrites every column of the row by id. Missing or unconvertible
 * values become sentinels on read (false, -1 or the default date), and Save writes the numeric and
 * date sentinels back as NULL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CV.Core.Entities;
using CV.Data.DataSets;
using FirebirdSql.Data.FirebirdClient;

namespace CV.Data.DataProvider {
    public class EnfermedadDataProvider : BaseDataProvider<Enfermedad> {
        /// <summary>
        /// Builds one entity from a row by column name, so the row must carry every column read
        /// here, as the SELECT * queries below do. CieCategoria is loaded last because it needs the
        /// CategoriaId of the Cie loaded first.
        /// </summary>
        public override Enfermedad Get(DataRow row) {
            var enfermedad = new Enfermedad {
                Id = Convert.ToInt32(row["ENFERMEDADID"]),
                ConsultaId = Convert.ToInt32(row["CONSULTAID"]),
                PacienteId = Convert.ToInt32(row["PACIENTEID"]),
                Cie = GenericSingleton<CieDataProvider>.GetInstance().Get(Convert.ToString(row["CIEID"])),
                Severidad = row["SEVERIDAD"].ToString(),
                Estado = row["ESTADO"].ToString()
            };
            // Each try/catch replaces a DBNull or unconvertible value with a default instead of
            // failing the whole row; Convert.ToBoolean throws InvalidCastException on DBNull.
            try {
                enfermedad.Infecciosa = Convert.ToBoolean(row["INFECCIOSA"]);
            }
            catch {
                enfermedad.Infecciosa = false;
            }
            try {
                enfermedad.Activa = Convert.ToBoolean(row["ACTIVA"]);
            }
            catch {
                enfermedad.Activa = false;
            }

            enfermedad.Observaciones = row["OBSERVACIONES"].ToString();

            try {
                // The direct cast throws on DBNull, so a NULL date becomes the parsed
                // Functions.DefaultDate; Save checks dates with Functions.IsDefaultDate before
                // writing NULL.
                enfermedad.FechaDeDiagnostico = (DateTime)row["FECHADEDIAGNOSTICO"];
            }
            catch {
                enfermedad.FechaDeDiagnostico = DateTime.Parse(Functions.DefaultDate);
            }

            try {
                enfermedad.Curada = (DateTime)row["CURADA"];
            }
            catch {
                enfermedad.Curada = DateTime.Parse(Functions.DefaultDate);
            }

            try {
                // -1 marks a missing or unreadable age, and Save turns -1 back into NULL.
                enfermedad.EdadDiagnostico = Convert.ToInt32(row["EDADDIAGNOSTICO"]);
            }
            catch {
                enfermedad.EdadDiagnostico = -1;
            }

            try {
                enfermedad.Alergica = Convert.ToBoolean(row["ALERGICA"]);
            }
            catch {
                enfermedad.Alergica = false;
            }

            enfermedad.TipoDeAlergia = row["TIPODEALERGIA"].ToString();

            try {
                enfermedad.AdvEmbarazo = Convert.ToBoolean(row["ADVEMBARAZO"]);
            }
            catch {
                enfermedad.AdvEmbarazo = false;
            }

            try {
                // -1 marks a missing week, matched by the -1 check in Save.
                enfermedad.SemanaEmbarazo = Convert.ToInt32(row["SEMANADEEMBARAZO"]);
            }
            catch {
                enfermedad.SemanaEmbarazo = -1;
            }

            try {
                enfermedad.EnTratamiento = Convert.ToBoolean(row["ENTRATAMIENTO"]);
            }
            catch {
                enfermedad.EnTratamiento = false;
            }

            enfermedad.DescTratamiento = row["DESCTRATAMIENTO"].ToString();

            try {
                enfermedad.InicioTratamiento = (DateTime)row["INICIOTRATAMIENTO"];
            }
            catch {
                enfermedad.InicioTratamiento = DateTime.Parse(Functions.DefaultDate);
            }

            try {
                enfermedad.FinalTratamiento = (DateTime)row["FINALTRATAMIENTO"];
            }
            catch {
                enfermedad.FinalTratamiento = DateTime.Parse(Functions.DefaultDate);
            }

            enfermedad.Codigo = row["CODIGO"].ToString();
            enfermedad.Notas = row["NOTAS"].ToString();
            
            try {
                // Convert.ToDateTime also throws on DBNull, hence the fallback; neither Save nor
                // Add writes this column.
                enfermedad.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            } catch {
                enfermedad.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            // The cast needs the column to arrive as a 16-bit integer; a NULL leaves IsDeleted as
            // the new entity set it.
            if (!Convert.IsDBNull(row["ISDELETED"])) {
                enfermedad.IsDeleted = (short)row["ISDELETED"];
            }

            enfermedad.CieCategoria = GenericSingleton<CieCategoriaDataProvider>.GetInstance().Get(enfermedad.Cie.CategoriaId);

            return enfermedad;
        }

        /// <summary>
        /// Returns a freshly constructed Enfermedad rather than null when no non-deleted row has
        /// this id.
        /// </summary>
        public override Enfermedad Get(int id) {
            var query = "SELECT FIRST 1 * FROM TBL_ENFERMEDAD WHERE ENFERMEDADID = " + id + " AND ISDELETED = 0;";
            var ds = this.GetDataSet(query);
            var entity = new Enfermedad();
            if (ds.Tables[0].Rows.Count > 0) {
                entity = Get(ds.Tables[0].Rows[0]);
            }

            return entity;
        }

        /// <summary>
        /// Returns every non-deleted row, or an empty list when there are none.
        /// </summary>
        public override IList<Enfermedad> Get() {
            var ds = this.GetDataSet("SELECT * FROM TBL_ENFERMEDAD WHERE ISDELETED = 0;");
            var lista = new List<Enfermedad>();
            if (ds.Tables[0].Rows.Count > 0) {
                foreach (DataRow row in ds.Tables[0].Rows) {
                    var paciente = this.Get(row);
                    lista.Add(paciente);
                }
            }

            return lista;
        }

        /// <summary>
        /// Updates the row whose ENFERMEDADID equals Id. An entity with Id 0 comes back unchanged
        /// without touching the database, so Add must run first to get an id. Text fields pass
        /// through RemoveSpecialCharacters and are sent as parameters, while ids, flags, numbers
        /// and dates are written into the SQL text.
        /// </summary>
        public override Enfermedad Save(Enfermedad enfermedad) {
            if (enfermedad.Id == 0) {
                return enfermedad;
            }

            var severidad = Functions.RemoveSpecialCharacters(enfermedad.Severidad);
            var estado = Functions.RemoveSpecialCharacters(enfermedad.Estado);
            var observaciones = Functions.RemoveSpecialCharacters(enfermedad.Observaciones);
            var tipoDeAlergia = Functions.RemoveSpecialCharacters(enfermedad.TipoDeAlergia);
            var descTratamiento = Functions.RemoveSpecialCharacters(enfermedad.DescTratamiento);
            var codigo = Functions.RemoveSpecialCharacters(enfermedad.Codigo);
            var notas = Functions.RemoveSpecialCharacters(enfermedad.Notas);

            var query = "UPDATE TBL_ENFERMEDAD ";
            query += "SET   CONSULTAID = " + enfermedad.ConsultaId + " ";
            query += "      ,PACIENTEID = " + enfermedad.PacienteId + " ";
            query += "      ,CIEID = @CIEID ";
            query += "      ,SEVERIDAD = @SEVERIDAD ";
            query += "      ,ESTADO = @ESTADO ";
            // Booleans are stored as the integers 0 and 1.
            var infecciosa = 0;
            if (enfermedad.Infecciosa) {
                infecciosa = 1;
            }

            query += "      ,INFECCIOSA = " + infecciosa + " ";
            var activa = 0;
            if (enfermedad.Activa) {
                activa = 1;
            }

            query += "      ,ACTIVA = " + activa + " ";
            query += "      ,OBSERVACIONES = @OBSERVACIONES ";

            // A date is written as a 'yyyy-MM-dd' literal, so any time of day is dropped; for
            // example 2 March 2021 14:30 is stored as '2021-03-02'.
            if (Functions.IsDefaultDate(enfermedad.FechaDeDiagnostico)) {
                query += "  ,FECHADEDIAGNOSTICO = NULL ";
            }
            else {
                query += "  ,FECHADEDIAGNOSTICO = '" + enfermedad.FechaDeDiagnostico.ToString("yyyy-MM-dd") + "' ";
            }

            if (Functions.IsDefaultDate(enfermedad.Curada)) {
                query += "  ,CURADA = NULL ";
            }
            else {
                query += "  ,CURADA = '" + enfermedad.Curada.ToString("yyyy-MM-dd") + "' ";
            }

            var alergica = 0;
            if (enfermedad.Alergica) {
                alergica = 1;
            }

            query += "      ,ALERGICA = " + alergica + " ";
            query += "      ,TIPODEALERGIA = @TIPODEALERGIA ";
            var advembarazo = 0;
            if (enfermedad.AdvEmbarazo) {
                advembarazo = 1;
            }

            query += "      ,ADVEMBARAZO = " + advembarazo + " ";
            // -1 is the sentinel from Get(DataRow), stored as NULL; any other value is written as
            // a number.
            if (enfermedad.SemanaEmbarazo == -1) {
                query += "      ,SEMANADEEMBARAZO = NULL ";
            }
            else {
                query += "      ,SEMANADEEMBARAZO = " + enfermedad.SemanaEmbarazo + " ";
            }

            var tratamiento = 0;
            if (enfermedad.EnTratamiento) {
                tratamiento = 1;
            }

            query += "      ,ENTRATAMIENTO = " + tratamiento + " ";
            query += "      ,DESCTRATAMIENTO = @DESCTRATAMIENTO ";

            if (Functions.IsDefaultDate(enfermedad.InicioTratamiento)) {
                query += "  ,INICIOTRATAMIENTO = NULL ";
            }
            else {
                query += "  ,INICIOTRATAMIENTO = '" + enfermedad.InicioTratamiento.ToString("yyyy-MM-dd") + "' ";
            }

            if (Functions.IsDefaultDate(enfermedad.FinalTratamiento)) {
                query += "  ,FINALTRATAMIENTO = NULL ";
            }
            else {
                query += "  ,FINALTRATAMIENTO = '" + enfermedad.FinalTratamiento.ToString("yyyy-MM-dd") + "' ";
            }

            if (enfermedad.EdadDiagnostico == -1) {
                query += "      ,EDADDIAGNOSTICO = NULL ";
            }
            else {
                query += "      ,EDADDIAGNOSTICO = " + enfermedad.EdadDiagnostico + " ";
            }

            query += "      ,CODIGO = @CODIGO ";
            query += "      ,NOTAS = @NOTAS ";
            // The entity's IsDeleted is written as is, which is how Remove's soft delete reaches
            // the table.
            query += "      ,ISDELETED = " + enfermedad.IsDeleted + " ";
            query += "      WHERE ENFERMEDADID = " + enfermedad.Id + "; ";
            
            // Each call opens its own connection and transaction. If ExecuteNonQuery throws,
            // Commit is skipped, but the finally block still disconnects.
            var sec = new CvSecurity();
            sec.Connect(CvSecurity.Database.MiConsultorio);
            var transaction = sec.Connection.BeginTransaction();
            var cmd = new FbCommand(query, sec.Connection, transaction) { CommandType = CommandType.Text };
            // The cast to object lets a null CieId fall back to an empty string; Cie itself must
            // not be null here.
            cmd.Parameters.AddWithValue("@CIEID", (object)enfermedad.Cie.CieId ?? string.Empty);
            cmd.Parameters.AddWithValue("@SEVERIDAD", severidad ?? string.Empty);
            cmd.Parameters.AddWithValue("@ESTADO", estado ?? string.Empty);
            cmd.Parameters.AddWithValue("@OBSERVACIONES", observaciones ?? string.Empty);
            cmd.Parameters.AddWithValue("@TIPODEALERGIA", tipoDeAlergia ?? string.Empty);
            cmd.Parameters.AddWithValue("@DESCTRATAMIENTO", descTratamiento ?? string.Empty);
            cmd.Parameters.AddWithValue("@CODIGO", codigo ?? string.Empty);
            cmd.Parameters.AddWithValue("@NOTAS", notas ?? string.Empty);
            try {
                cmd.ExecuteNonQuery();
                transaction.Commit();
                transaction.Dispose();
            }
            finally {
                sec.Disconnect();
            }
            return enfermedad;
        }

        /// <summary>
        /// Soft delete: the row stays in the table, and every query in this class filters it out
        /// through ISDELETED = 0. With Id 0, Save returns early and only the in-memory flag
        /// changes.
        /// </summary>
        public override void Remove(Enfermedad enfermedad) {
            enfermedad.IsDeleted = 1;
            Save(enfermedad);
        }

        /// <summary>
        /// Takes the next value of TBL_ENFERMEDAD_ID_GEN, then inserts a row with only the ids and
        /// CIEID set and the four date columns NULL. Other fields of the entity are not stored
        /// here. If the generator query returns no row, the entity comes back unchanged.
        /// </summary>
        public override Enfermedad Add(Enfermedad enfermedad) {
            var sec = new CvSecurity();
            sec.Connect(CvSecurity.Database.MiConsultorio);

            // GEN_ID runs in its own statement before the insert transaction begins, and Firebird
            // does not roll back generator increments, so a failed insert leaves an unused id.
            var genCmd = new FbCommand("SELECT GEN_ID(TBL_ENFERMEDAD_ID_GEN,1) AS ID FROM rdb$database; ",
                sec.Connection) { CommandType = CommandType.Text };
            try {
                using (var dr = genCmd.ExecuteReader())
                if (dr.Read()) {
                    var id = Convert.ToInt32(dr["ID"]);
                    // The reader is closed before the INSERT runs on the same connection; the
                    // using block disposes it again on exit.
                    dr.Close();

                    var query = "INSERT INTO TBL_ENFERMEDAD (ENFERMEDADID,CONSULTAID,PACIENTEID,CIEID,FECHADEDIAGNOSTICO,CURADA,INICIOTRATAMIENTO,FINALTRATAMIENTO) " +
                                " VALUES (" + id + ", " + enfermedad.ConsultaId + ", " + enfermedad.PacienteId + ", @CIEID " +
                                ", NULL , NULL , NULL , NULL); ";
                    var transaction = sec.Connection.BeginTransaction();
                    var cmd = new FbCommand(query, sec.Connection, transaction) { CommandType = CommandType.Text };
                    cmd.Parameters.AddWithValue("@CIEID", (object)enfermedad.Cie.CieId ?? string.Empty);
                    cmd.ExecuteNonQuery();
                    transaction.Commit();
                    transaction.Dispose();

                    // Id is assigned only after the commit, so if the insert throws the entity
                    // keeps its previous Id.
                    enfermedad.Id = id;
                }
            }
            finally {
                genCmd.Dispose();
                sec.Disconnect();
            }
            return enfermedad;
        }

        /// <summary>
        /// Returns a single non-deleted row for the patient; FIRST 1 with no ORDER BY does not fix
        /// which one when there are several. Returns a fresh entity when none matches.
        /// </summary>
        public Enfermedad GetByPacienteId(int pacienteId) {
            var query = "SELECT FIRST 1 * FROM TBL_ENFERMEDAD WHERE PACIENTEID = " + pacienteId + " AND ISDELETED = 0;";
            var ds = this.GetDataSet(query);
            var entity = new Enfermedad();
            if (ds.Tables[0].Rows.Count > 0) {
                entity = Get(ds.Tables[0].Rows[0]);
            }

            return entity;
        }

        /// <summary>
        /// Returns every non-deleted row for the consult, or an empty list.
        /// </summary>
        public List<Enfermedad> GetByConsultaId(int consultaId) {
            var query = string.Format("SELECT * FROM TBL_ENFERMEDAD WHERE CONSULTAID = {0} AND ISDELETED = 0;", consultaId);
            var ds = this.GetDataSet(query);
            var lista = new List<Enfermedad>();
            if (ds.Tables[0].Rows.Count > 0) {
                foreach (DataRow row in ds.Tables[0].Rows) {
                    var paciente = this.Get(row);
                    lista.Add(paciente);
                }
            }

            return lista;
        }

        /// <summary>
        /// Runs the stored procedure SP_CONSULTA_SEL_SEARCH with three integer inputs and fills the
        /// table dt_tbl_consulta_search of a new typed ds_consulta. The adapter uses the connection
        /// opened here, which is closed in the finally block even if Fill throws.
        /// </summary>
        public ds_consulta GetConsultaLista(int pacienteId, int medicoId, int isDeleted) {
            var sec = new CvSecurity();
            sec.Connect(CvSecurity.Database.MiConsultorio);

            var cmd = new FbCommand("SP_CONSULTA_SEL_SEARCH", sec.Connection) { CommandType = CommandType.StoredProcedure };
            var pPacienteId = new FbParameter {
                ParameterName = "@PACIENTEID",
                FbDbType = FbDbType.Integer,
                Value = pacienteId,
                Direction = ParameterDirection.Input
            };
            var pMedicoId = new FbParameter {
                ParameterName = "@MEDICOID",
                FbDbType = FbDbType.Integer,
                Value = medicoId,
                Direction = ParameterDirection.Input
            };
            var pDeleted = new FbParameter {
                ParameterName = "@ISDELETED",
                FbDbType = FbDbType.Integer,
                Value = isDeleted,
                Direction = ParameterDirection.Input
            };

            cmd.Parameters.Add(pPacienteId);
            cmd.Parameters.Add(pMedicoId);
            cmd.Parameters.Add(pDeleted);

            var ds = new ds_consulta();
            try {
                var da = new FbDataAdapter(cmd);
                da.Fill(ds, "dt_tbl_consulta_search");
            }
            finally {
                sec.Disconnect();
            }

            return ds;
        }
    }
}
