/*
 * Maps rows of the TBL_MEDICO Firebird table to Medico objects and writes them back. Every read
 * path (single id, full list, the access lists and the in-memory lookups) sends rows through
 * Get(DataRow), which also copies credentials from the matching user record, so each returned
 * doctor costs one extra user query. Reads go through the inherited GetDataSet. Each write opens
 * its own CvSecurity connection to the MiConsultorio database, runs one statement in a
 * transaction, and disconnects in a finally block. Deletion is soft: Remove sets IsDeleted and
 * reuses Save, and most reads filter on ISDELETED = 0. The class also handles TBL_PACIENTE_ACCESO
 * rows and moves patients between doctors.
 */
namespace CV.Data.DataProvider
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    using CV.Core.Entities;

    using FirebirdSql.Data.FirebirdClient;

    #endregion

    public class MedicoDataProvider : BaseDataProvider<Medico>
    {
        /// <summary>
        /// Builds a Medico from one row. Id takes USUARIOID and MedicoId takes MEDICOID, so Id is
        /// the user key that LoadUsuario and GetByUsuarioId use, not the doctor key. Both columns
        /// must hold non-null integers, because the direct (int) casts throw InvalidCastException
        /// on DBNull. Text columns that are DBNull become empty strings through DBNull.ToString().
        /// Only the four name parts are trimmed.
        /// </summary>
        public override Medico Get(DataRow row)
        {
            // NombreApellidos is built from the raw, untrimmed values and skips SEGUNDONOMBRE. For
            // example, NOMBRE "Ana", APELLIDO "Ruiz" and a null SEGUNDOAPELLIDO give "Ana Ruiz "
            // with a trailing space.
            var medico = new Medico
                              {
                                  Id = (int)row["USUARIOID"],
                                  MedicoId = (int)row["MEDICOID"],
                                  MedicoNo = row["MEDICONO"].ToString(),
                                  Nombre = row["NOMBRE"].ToString().Trim(),
                                  SegundoNombre = row["SEGUNDONOMBRE"].ToString().Trim(),
                                  Apellido = row["APELLIDO"].ToString().Trim(),
                                  SegundoApellido = row["SEGUNDOAPELLIDO"].ToString().Trim(),
                                  Direccion = row["DIRECCION"].ToString(),
                                  Ciudad = row["CIUDAD"].ToString(),
                                  Colonia = row["COLONIA"].ToString(),
                                  Delegacion = row["DELEGACION"].ToString(),
                                  Estado = row["ESTADO"].ToString(),
                                  CodigoPostal = row["CODIGOPOSTAL"].ToString(),
                                  TelefonoDomicilio = row["TELEFONODOMICILIO"].ToString(),
                                  TelefonoOficina = row["TELEFONOOFICINA"].ToString(),
                                  TelefonoMovil = row["TELEFONOMOVIL"].ToString(),
                                  TelefonoExtra = row["TELEFONOEXTRA"].ToString(),
                                  Email = row["EMAIL"].ToString(),
                                  Especialidad = row["ESPECIALIDAD"].ToString(),
                                  CedulaProfesional = row["CEDULAPROFESIONAL"].ToString(),
                                  Extra1 = row["EXTRA1"].ToString(),
                                  Extra2 = row["EXTRA2"].ToString(),
                                  Extra3 = row["EXTRA3"].ToString(),
                                  Notas = row["NOTAS"].ToString(),
                                  NombreApellidos = string.Format("{0} {1} {2}", row["NOMBRE"], row["APELLIDO"], row["SEGUNDOAPELLIDO"])
                              };

            // CONSULTORIOID may be null, and ConsultorioId keeps its default in that case.
            if (!Convert.IsDBNull(row["CONSULTORIOID"]))
            {
                medico.ConsultorioId = (int)row["CONSULTORIOID"];
            }

            // Any conversion failure falls back to the parsed Functions.DefaultDate, including
            // DBNull, for which Convert.ToDateTime throws.
            try
            {
                medico.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                medico.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                // The column arrives boxed as a short, so it has to be unboxed to short before
                // widening. A direct (int) cast on a boxed short throws.
                medico.IsDeleted = (int)(short)row["ISDELETED"];
            }

            if (!Convert.IsDBNull(row["CV3_MEDICOID"]))
            {
                // Same smallint unboxing as ISDELETED, and it is skipped when the column is null.
                medico.Cv3MedicoId = (int)(short)row["CV3_MEDICOID"];
            }

            // This runs for every mapped row, so list reads issue one user query per doctor.
            LoadUsuario(medico);
            return medico;
        }

        /// <summary>
        /// Copies login name, password data, status and user type from the user record whose key is
        /// medico.Id, which is the USUARIOID mapped above.
        /// </summary>
        private static void LoadUsuario(Medico medico)
        {
            var usuarioDataProvider = new UsuarioDataProvider();
            var usuario = usuarioDataProvider.Get(medico.Id);

            medico.Contrasena = usuario.Contrasena;
            medico.NombreDeUsuario = usuario.NombreDeUsuario;
            medico.Status = usuario.Status;
            medico.UsuarioTipo = usuario.UsuarioTipo;
            medico.PasswordHash = usuario.PasswordHash;
            medico.PasswordSalt = usuario.PasswordSalt;
        }

        /// <summary>
        /// Returns a new, empty Medico instead of null when no active row matches. Callers must
        /// check Id, and Save treats an Id of 0 as "does not exist".
        /// </summary>
        public override Medico Get(int id)
        {
            var query = $@"SELECT FIRST 1 * FROM TBL_MEDICO WHERE MEDICOID = {id} AND ISDELETED = 0;";
            var dataset = this.GetDataSet(query);

            var medico = new Medico();

            if (dataset.Tables[0].Rows.Count > 0)
            {
                medico = this.Get(dataset.Tables[0].Rows[0]);
            }

            return medico;
        }

        /// <summary>
        /// With includeDeleted false the filter is added. For example, Get(5, false) queries
        /// "MEDICOID = 5 AND ISDELETED = 0", while Get(5, true) queries "MEDICOID = 5 " and can
        /// return soft-deleted doctors.
        /// </summary>
        public Medico Get(int id, bool includeDeleted)
        {
            var includeDeletedParam = !includeDeleted ? "AND ISDELETED = 0" : string.Empty;
            
            var query = $@"SELECT FIRST 1 * FROM TBL_MEDICO WHERE MEDICOID = {id} {includeDeletedParam};";
            var dataset = this.GetDataSet(query);

            var medico = new Medico();

            if (dataset.Tables[0].Rows.Count > 0)
            {
                medico = this.Get(dataset.Tables[0].Rows[0]);
            }

            return medico;
        }

        /// <summary>
        /// Returns every non-deleted doctor, or an empty list when there are none. Each row
        /// triggers its own user lookup through Get(DataRow).
        /// </summary>
        public override IList<Medico> Get()
        {
            var query = "SELECT * FROM TBL_MEDICO WHERE ISDELETED = 0;";
            var dataset = this.GetDataSet(query);

            var medicos = new List<Medico>();

            if (dataset.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in dataset.Tables[0].Rows)
                {
                    var medico = this.Get(row);
                    medicos.Add(medico);
                }
            }

            return medicos;
        }

        /// <summary>
        /// Updates an existing doctor. Existence is judged by Id (the user key), but the row is
        /// matched by MedicoId. Text fields pass through RemoveSpecialCharacters and go in as
        /// parameters, with null sent as an empty string. The four numeric values are formatted
        /// into the template. COLONIA, DELEGACION, EXTRA1-3, USUARIOID and FECHADECREACION are not
        /// written.
        /// </summary>
        public override Medico Save(Medico medico)
        {
            // No Existe?
            if (medico.Id == 0)
            {
                return medico;
            }

            var tmpl = @"UPDATE    TBL_MEDICO   
                SET 	    MEDICONO        = @MEDICONO,
                            NOMBRE          = @NOMBRE,
                            SEGUNDONOMBRE   = @SEGUNDONOMBRE,
                            APELLIDO        = @APELLIDO,
                            SEGUNDOAPELLIDO = @SEGUNDOAPELLIDO,
                            DIRECCION       = @DIRECCION,
                            CIUDAD          = @CIUDAD,
                            ESTADO          = @ESTADO,
                            CODIGOPOSTAL    = @CODIGOPOSTAL,
                            TELEFONOOFICINA = @TELEFONOOFICINA,
                            TELEFONODOMICILIO = @TELEFONODOMICILIO,
                            TELEFONOMOVIL   = @TELEFONOMOVIL,
                            TELEFONOEXTRA   = @TELEFONOEXTRA,
                            EMAIL           = @EMAIL,
                            ESPECIALIDAD    = @ESPECIALIDAD,
                            CEDULAPROFESIONAL = @CEDULAPROFESIONAL,
                            NOTAS           = @NOTAS,
                            CONSULTORIOID   = '{0}',
                            CV3_MEDICOID    = {1},
                            ISDELETED       = {2}  
                WHERE       MEDICOID        = {3};";

            var MEDICONO = Functions.RemoveSpecialCharacters(medico.MedicoNo);
            var NOMBRE = Functions.RemoveSpecialCharacters(medico.Nombre);
            var NOMBRE1 = Functions.RemoveSpecialCharacters(medico.SegundoNombre);
            var APELLIDO = Functions.RemoveSpecialCharacters(medico.Apellido);
            var APELLIDO1 = Functions.RemoveSpecialCharacters(medico.SegundoApellido);
            var DIRECCION = Functions.RemoveSpecialCharacters(medico.Direccion);
            var CIUDAD = Functions.RemoveSpecialCharacters(medico.Ciudad);
            var ESTADO = Functions.RemoveSpecialCharacters(medico.Estado);
            var CODIGOPOSTAL = Functions.RemoveSpecialCharacters(medico.CodigoPostal);
            var TELEFONOOFICINA = Functions.RemoveSpecialCharacters(medico.TelefonoOficina);
            var TELEFONODOMICILIO = Functions.RemoveSpecialCharacters(medico.TelefonoDomicilio);
            var TELEFONOMOVIL = Functions.RemoveSpecialCharacters(medico.TelefonoMovil);
            var TELEFONOEXTRA = Functions.RemoveSpecialCharacters(medico.TelefonoExtra);
            var EMAIL = Functions.RemoveSpecialCharacters(medico.Email);
            var ESPECIALIDAD = Functions.RemoveSpecialCharacters(medico.Especialidad);
            var CEDULAPROFESIONAL = Functions.RemoveSpecialCharacters(medico.CedulaProfesional);
            var NOTAS = Functions.RemoveSpecialCharacters(medico.Notas);

            // Only {0} to {3} are replaced, and the @ names stay as parameter markers. For
            // example, ConsultorioId 2, Cv3MedicoId 0, IsDeleted 1 and MedicoId 15 give
            // "CONSULTORIOID = '2', CV3_MEDICOID = 0, ISDELETED = 1 WHERE MEDICOID = 15".
            var query = string.Format(
                tmpl,
                medico.ConsultorioId,
                medico.Cv3MedicoId,
                medico.IsDeleted,
                medico.MedicoId);

            // Each save opens a separate connection rather than using the one behind GetDataSet,
            // and that connection is released in the finally block.
            var cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            var fbTransaction = cvSecurity.Connection.BeginTransaction();
            var command = new FbCommand(query, cvSecurity.Connection, fbTransaction) { CommandType = CommandType.Text };
            command.Parameters.AddWithValue("@MEDICONO", MEDICONO ?? string.Empty);
            command.Parameters.AddWithValue("@NOMBRE", NOMBRE ?? string.Empty);
            command.Parameters.AddWithValue("@SEGUNDONOMBRE", NOMBRE1 ?? string.Empty);
            command.Parameters.AddWithValue("@APELLIDO", APELLIDO ?? string.Empty);
            command.Parameters.AddWithValue("@SEGUNDOAPELLIDO", APELLIDO1 ?? string.Empty);
            command.Parameters.AddWithValue("@DIRECCION", DIRECCION ?? string.Empty);
            command.Parameters.AddWithValue("@CIUDAD", CIUDAD ?? string.Empty);
            command.Parameters.AddWithValue("@ESTADO", ESTADO ?? string.Empty);
            command.Parameters.AddWithValue("@CODIGOPOSTAL", CODIGOPOSTAL ?? string.Empty);
            command.Parameters.AddWithValue("@TELEFONOOFICINA", TELEFONOOFICINA ?? string.Empty);
            command.Parameters.AddWithValue("@TELEFONODOMICILIO", TELEFONODOMICILIO ?? string.Empty);
            command.Parameters.AddWithValue("@TELEFONOMOVIL", TELEFONOMOVIL ?? string.Empty);
            command.Parameters.AddWithValue("@TELEFONOEXTRA", TELEFONOEXTRA ?? string.Empty);
            command.Parameters.AddWithValue("@EMAIL", EMAIL ?? string.Empty);
            command.Parameters.AddWithValue("@ESPECIALIDAD", ESPECIALIDAD ?? string.Empty);
            command.Parameters.AddWithValue("@CEDULAPROFESIONAL", CEDULAPROFESIONAL ?? string.Empty);
            command.Parameters.AddWithValue("@NOTAS", NOTAS ?? string.Empty);

            // On failure the transaction is rolled back and the exception rethrown. The finally
            // block then releases the transaction, the command and the connection.
            try
            {
                command.ExecuteNonQuery();
                fbTransaction.Commit();
                fbTransaction.Dispose();
            }
            catch
            {
                fbTransaction.Rollback();
                throw;
            }
            finally
            {
                fbTransaction.Dispose();
                command.Dispose();
                cvSecurity.Disconnect();
            }

            return medico;
        }

        /// <summary>
        /// This is a soft delete through Save, so a doctor with Id 0 is only flagged in memory and
        /// the database is not touched.
        /// </summary>
        public override void Remove(Medico medico)
        {
            medico.IsDeleted = 1;
            this.Save(medico);
        }

        /// <summary>
        /// Draws the next MEDICOID from TBL_MEDICO_ID_GEN, then inserts only MEDICOID, USUARIOID,
        /// NOMBRE and APELLIDO. The other fields need a later Save. medico.Id must already hold the
        /// user key. The generator advances outside the insert transaction, so an id is used up
        /// even if the insert fails. When no generator row is read, medico comes back unchanged.
        /// </summary>
        public override Medico Add(Medico medico)
        {
            var cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            var command = new FbCommand("SELECT GEN_ID(TBL_MEDICO_ID_GEN,1) AS ID FROM rdb$database; ", cvSecurity.Connection)
            {
                CommandType = CommandType.Text
            };

            FbDataReader reader = null;
            try
            {
                reader = command.ExecuteReader();
                if (reader.Read())
                {
                    var id = Convert.ToInt32(reader["ID"]);
                    // The reader is closed before the insert runs on the same connection.
                    reader.Close();
                    const string Tmpl = @"INSERT INTO TBL_MEDICO (MEDICOID, USUARIOID, NOMBRE, APELLIDO) 
                                        VALUES ({0}, {1}, @NOMBRE, @APELLIDO);";
                    var nombre = Functions.RemoveSpecialCharacters(medico.Nombre);
                    var apellido = Functions.RemoveSpecialCharacters(medico.Apellido);

                    var query = string.Format(Tmpl, id, medico.Id);

                    var fbTransaction = cvSecurity.Connection.BeginTransaction();
                    command = new FbCommand(query, cvSecurity.Connection, fbTransaction)
                    {
                        CommandType = CommandType.Text
                    };
                    command.Parameters.AddWithValue("@NOMBRE", nombre ?? string.Empty);
                    command.Parameters.AddWithValue("@APELLIDO", apellido ?? string.Empty);

                    command.ExecuteNonQuery();
                    fbTransaction.Commit();
                    fbTransaction.Dispose();

                    // MedicoId is set only after the commit succeeds, so a failed insert leaves it
                    // untouched.
                    medico.MedicoId = id;
                }
            }
            finally
            {
                reader?.Dispose();
                cvSecurity.Disconnect();
            }

            return medico;
        }

        /// <summary>
        /// Loads all non-deleted doctors, each with its user lookup, and filters in memory. Find
        /// returns null when nothing matches.
        /// </summary>
        public Medico GetByUsuarioId(int usuarioId)
        {
            return this.Get().ToList().Find(x => x.Id == usuarioId);
        }

        /// <summary>
        /// Uses exact, case-sensitive string equality on MedicoNo, and returns the first match or
        /// null.
        /// </summary>
        public Medico GetByMedicoNo(string medicoNo)
        {
            return this.Get().ToList().Find(x => x.MedicoNo == medicoNo);
        }

        /// <summary>
        /// Loads the full active list and returns the first doctor with that Cv3MedicoId, or null.
        /// </summary>
        public Medico GetByCv3MedicoId(int cv3MedicoId)
        {
            return this.Get().ToList().Find(x => x.Cv3MedicoId == cv3MedicoId);
        }

        /// <summary>
        /// Returns the active doctors whose user key appears in TBL_PACIENTE_ACCESO rows granted by
        /// medicoId. The doctor itself is excluded.
        /// </summary>
        public IList<Medico> GetMedicoAcceso(int medicoId)
        {
            var query = "SELECT	* ";
            query += " FROM	        TBL_MEDICO ";
            query += " WHERE 	    TBL_MEDICO.USUARIOID IN (SELECT USUARIOID FROM TBL_PACIENTE_ACCESO WHERE MEDICOID = " + medicoId + ") ";
            query += "              AND TBL_MEDICO.ISDELETED = 0 ";
            query += "              AND TBL_MEDICO.MEDICOID <> " + medicoId + ";";
            
            var dataSet = this.GetDataSet(query);
            var medicos = new List<Medico>();

            if (dataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in dataSet.Tables[0].Rows)
                {
                    var item = this.Get(row);
                    medicos.Add(item);
                }
            }

            return medicos;
        }

        /// <summary>
        /// Returns the complement of GetMedicoAcceso: active doctors other than medicoId whose user
        /// has no access row for medicoId.
        /// </summary>
        public IList<Medico> GetMedicoNoAcceso(int medicoId)
        {
            var query = "SELECT	* ";
            query += " FROM	        TBL_MEDICO ";
            query += " WHERE 	    TBL_MEDICO.USUARIOID NOT IN (SELECT USUARIOID FROM TBL_PACIENTE_ACCESO WHERE MEDICOID = " + medicoId + ") ";
            query += "              AND TBL_MEDICO.ISDELETED = 0 ";
            query += "              AND TBL_MEDICO.MEDICOID <> " + medicoId + ";"; 

            var dataSet = this.GetDataSet(query);
            var medicos = new List<Medico>();

            if (dataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in dataSet.Tables[0].Rows)
                {
                    var item = this.Get(row);
                    medicos.Add(item);                   
                }
            }

            return medicos;
        }

        /// <summary>
        /// Deletes rows physically, not by flag, and only those for users of the Recepcionista
        /// type. Access rows for other user types under the same doctor remain.
        /// </summary>
        public void DeleteMedicoAccessAll(int medicoId)
        {
            var query = "DELETE FROM	TBL_PACIENTE_ACCESO ";            
            query += " WHERE TBL_PACIENTE_ACCESO.MEDICOID = "+ medicoId + " ";
            query += " AND TBL_PACIENTE_ACCESO.USUARIOID  in (select usuarioId from tbl_usuario where usuariotipoId = "+ (int)CV.Core.Enums.UsuarioTipo.Recepcionista + ");";
            var cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);
            var fbTransaction = cvSecurity.Connection.BeginTransaction();
            var command = new FbCommand(query, cvSecurity.Connection, fbTransaction) { CommandType = CommandType.Text };

            try
            {
                command.ExecuteNonQuery();
                fbTransaction.Commit();
                fbTransaction.Dispose();
            }
            finally
            {
                cvSecurity.Disconnect();
            }
        }

        /// <summary>
        /// Returns the raw DataSet of non-deleted receptionists joined to this doctor's access
        /// rows, with no mapping to entities.
        /// </summary>
        public DataSet GetRecepcionistaLista(int medicoId)
        {
            var query = string.Empty;
            query += "SELECT	TBL_RECEPCIONISTA.* ";
            query += "FROM	    TBL_PACIENTE_ACCESO ";
            query += "          INNER JOIN TBL_RECEPCIONISTA ";
            query += "              ON TBL_PACIENTE_ACCESO.USUARIOID = TBL_RECEPCIONISTA.USUARIOID ";
            query += "WHERE     TBL_RECEPCIONISTA.ISDELETED = 0";
            query += "          AND MEDICOID = " + medicoId + ";";
            return this.GetDataSet(query);
        }

        /// <summary>
        /// Counts the doctor's non-deleted patients by loading every row and taking Rows.Count. It
        /// reads the result table by the name "TABLE" rather than by index 0, so it depends on the
        /// name GetDataSet gives that table.
        /// </summary>
        public int GetnumeroDePacientes(int medicoId)
        {
            var query = string.Empty;
            query += "SELECT	  * ";
            query += "FROM	    TBL_PACIENTE ";
            query += "WHERE     ISDELETED = 0";
            query += "          AND MEDICOID = " + medicoId + ";";


            var num = this.GetDataSet(query).Tables["TABLE"].Rows.Count;
            return num;
        }
        
        /// <summary>
        /// Reassigns every patient row of the source doctor to the target, soft-deleted rows
        /// included, in one UPDATE. For example, (3, 7) gives "UPDATE TBL_Paciente SET MedicoId = 7
        /// WHERE MedicoId = 3;". Neither doctor's existence is checked.
        /// </summary>
        public void TransferExpedientes(int sourceMedicoId, int targetMedicoId)
        {
            const string Tmpl = @"UPDATE TBL_Paciente " +
                "SET MedicoId = {0} " +
                "WHERE MedicoId = {1};";

            var query = string.Format(Tmpl, targetMedicoId, sourceMedicoId);

            var cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            var fbTransaction = cvSecurity.Connection.BeginTransaction();
            var command = new FbCommand(query, cvSecurity.Connection, fbTransaction) { CommandType = CommandType.Text };

            try
            {
                command.ExecuteNonQuery();
                fbTransaction.Commit();
                fbTransaction.Dispose();
            }
            finally
            {
                cvSecurity.Disconnect();
            }
        }
    }
}
