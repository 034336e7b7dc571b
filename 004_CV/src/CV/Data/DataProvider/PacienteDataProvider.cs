/*
 * Reads and writes patient rows in the TBL_PACIENTE table of a Firebird database. It turns each
 * DataRow into a Paciente and loads its HistoriaBasica and Incapacidades through their own
 * singleton providers. Lookups build SQL text by string formatting and run it through GetDataSet
 * or a CvSecurity connection; most patient lookups skip soft-deleted rows with ISDELETED = 0. A
 * new patient takes two steps: Add reserves an id from a generator and inserts a minimal row, then
 * Save writes the edited fields with an UPDATE keyed on that id. Remove deletes no rows; it sets
 * ISDELETED on the patient and its children and then calls Save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CV.Core.Entities;
using CV.Data.DataSets;      // ds_paciente 
using CV.Data.Extensions;
using FirebirdSql.Data.FirebirdClient;


namespace CV.Data.DataProvider
{
    /// <summary>
    /// Concrete provider for Paciente. The simpler lookups use the inherited GetDataSet, while
    /// methods that need a transaction, a stored procedure or a scalar open their own CvSecurity
    /// connection and disconnect in a finally block.
    /// </summary>
    public class PacienteDataProvider : BaseDataProvider<Paciente>
    {
        /// <summary>
        /// Maps one TBL_PACIENTE row to a Paciente. Text columns go through ToString, so a DBNull
        /// becomes an empty string, and the four name parts are also trimmed. PACIENTEID is cast
        /// directly, so the row must carry a non-null Int32 there or the cast throws.
        /// </summary>
        public override Paciente Get(DataRow row)
        {
            // Two column names differ from their properties: COMPANIA fills CompanyName and
            // FOTOARCHIVO fills Foto, and Save writes them back under the same column names.
            var paciente = new Paciente
                               {
                                   Id = (Int32) row["PACIENTEID"],                                                     
                                   ExpedienteNo = row["EXPEDIENTENO"].ToString(),
                                   Titulo = row["TITULO"].ToString(),
                                   Nombre = row["NOMBRE"].ToString().Trim(),
                                   SegundoNombre = row["SEGUNDONOMBRE"].ToString().Trim(),
                                   Apellido = row["APELLIDO"].ToString().Trim(),
                                   SegundoApellido = row["SEGUNDOAPELLIDO"].ToString().Trim(),
                                   Direccion = row["DIRECCION"].ToString(),
                                   Ciudad = row["CIUDAD"].ToString(),
                                   Estado = row["ESTADO"].ToString(),
                                   CodigoPostal = row["CODIGOPOSTAL"].ToString(),
                                   TelefonoCasa = row["TELEFONOCASA"].ToString(),                                   
                                   TelefonoOficina = row["TELEFONOOFICINA"].ToString(),
                                   Email = row["EMAIL"].ToString(),
                                   NombrePadre = row["NOMBREPADRE"].ToString(),
                                   NombreMadre = row["NOMBREMADRE"].ToString(),
                                   NombrePareja = row["NOMBREPAREJA"].ToString(),
                                   EstadoCivil = row["ESTADOCIVIL"].ToString(),
                                   Procedencia = row["PROCEDENCIA"].ToString(),
                                   Ocupacion = row["OCUPACION"].ToString(),
                                   Escolaridad = row["ESCOLARIDAD"].ToString(),
                                   InfoAdicional = row["INFOADICIONAL"].ToString(),
                                   Genero = row["GENERO"].ToString(),                                   
                                   LugarDeNacimiento = row["LUGARDENACIMIENTO"].ToString(),
                                   Edad = row["EDAD"].ToString(),
                                   SeguroSocial = row["SEGUROSOCIAL"].ToString(),
                                   CompanyName = row["COMPANIA"].ToString(), 
                                   Notas = row["NOTAS"].ToString(), 
                                   Foto = row["FOTOARCHIVO"].ToString(),
                                   Vivienda = row["VIVIENDA"].ToString(),
                                   ViviendaTipo = row["VIVIENDATIPO"].ToString(),
                               };


            // MEDICOID may be NULL; in that case MedicoId keeps whatever value a new Paciente
            // starts with.
            if (!Convert.IsDBNull(row["MEDICOID"]))
            {
                paciente.MedicoId = (Int32) row["MEDICOID"];
            }

            // Convert.ToDateTime throws on DBNull, so a NULL or unconvertible birth date lands in
            // the catch and is replaced by the parsed Functions.DefaultDate. The creation date
            // below uses the same fallback.
            try
            {                
                paciente.FechaDeNacimiento = Convert.ToDateTime(row["FECHADENACIMIENTO"]);

            }
            catch
            {
                paciente.FechaDeNacimiento = DateTime.Parse(Functions.DefaultDate);
            }

            if (!Convert.IsDBNull(row["CV3_PACIENTEID"]))
            {
                // Convert.ToInt16 throws OverflowException when the stored value lies outside
                // -32768 to 32767, and nothing here catches it.
                paciente.Cv3PacienteId = Convert.ToInt16(row["CV3_PACIENTEID"]);
            }

            try
            {
                paciente.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                paciente.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            // This is an unboxing cast, so the provider must return ISDELETED as a 16-bit integer;
            // any other boxed numeric type throws InvalidCastException.
            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                paciente.IsDeleted = (Int16)row["ISDELETED"];
            }
            
            // get HistoriaBasica child
            var h = GenericSingleton<HistoriaBasicaDataProvider>.GetInstance().GetByPacienteId(paciente.Id);
            // A missing history is replaced by an empty HistoriaBasica, so Remove can set its
            // IsDeleted flag and Save can pass it on without a null check.
            paciente.HistoriaBasica = h ?? new HistoriaBasica();

            // get Incapacidades children
            var i = GenericSingleton<IncapacidadDataProvider>.GetInstance().GetByPacienteId(paciente.Id);
            // An empty list likewise stands in for no incapacidades, so the loops in Save and
            // Remove have something to iterate. Each mapped row therefore costs two further
            // provider calls on top of its own query.
            paciente.Incapacidades = i ?? new List<Incapacidad>();


            return paciente;
        }

        /// <summary>
        /// Returns a fresh, unfilled Paciente rather than null when the id is unknown or the row is
        /// soft-deleted. Its Id is then whatever a new Paciente holds, and Save writes nothing for
        /// an Id of 0.
        /// </summary>
        public override Paciente Get(int id)
        {
            // FIRST 1 is Firebird's row limit. Because id is an int, the formatted value is only
            // digits.
            var sql = string.Format("SELECT FIRST 1 * FROM TBL_PACIENTE WHERE PACIENTEID = {0} AND ISDELETED = 0;", id);
            var ds = GetDataSet(sql);

            var paciente = new Paciente();
            if (ds.Tables[0].Rows.Count > 0)
            {
                paciente = Get(ds.Tables[0].Rows[0]);
            }

            return paciente;
        }

        /// <summary>
        /// Gets all the patients
        /// </summary>
        /// <returns>A collection of patients</returns>
        public override IList<Paciente> Get()
        {
            // Loads the non-deleted patients of all medicos. Each row is mapped through
            // Get(DataRow), so children are fetched row by row.
            const string sql = "SELECT * FROM TBL_PACIENTE WHERE ISDELETED = 0;";
            var ds = GetDataSet(sql);

            var pacientes = new List<Paciente>();
            if (ds.Tables[0].Rows.Count > 0)
            {                
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    var paciente = Get(row);
                    pacientes.Add(paciente);
                }
            }

            return pacientes;
        }


        /// <summary>
        /// Writes an existing patient with one UPDATE and then saves its children. An Id of 0 means
        /// the row was never created by Add, so the object is returned untouched and nothing is
        /// written.
        /// </summary>
        public override Paciente Save(Paciente paciente)
        {
            // return if id is 0
            if (paciente.Id == 0)
            {
                return paciente;
            }

            // Text values sit inside quotes in the template. The birth date {12} and the numeric
            // values {31} to {34} are unquoted, so the date string built below must carry its own
            // quotes or be the bare word NULL. FECHADECREACION and STATUS are not in the list, so
            // they keep their stored values.
            const string insertStatement = "UPDATE    TBL_PACIENTE \t  \r\n                SET \t    EXPEDIENTENO = '{0}',\r\n                            TITULO = '{1}',\r\n                            NOMBRE = '{2}',\r\n                            SEGUNDONOMBRE = '{3}',\r\n                            APELLIDO = '{4}',\r\n                            SEGUNDOAPELLIDO = '{5}',\r\n                            DIRECCION = '{6}',\r\n                            CIUDAD = '{7}',\r\n                            ESTADO = '{8}',\r\n                            CODIGOPOSTAL = '{9}',\r\n                            TELEFONOCASA = '{10}',\r\n                            TELEFONOOFICINA = '{11}',\r\n                            FECHADENACIMIENTO = {12},\r\n                            LUGARDENACIMIENTO = '{13}',\r\n                            EDAD = '{14}',\r\n                            GENERO = '{15}',\r\n                            EMAIL = '{16}',\r\n                            OCUPACION = '{17}',\r\n                            ESCOLARIDAD = '{18}',\r\n                            NOMBREPADRE = '{19}',\r\n                            NOMBREMADRE = '{20}',\r\n                            NOMBREPAREJA = '{21}',\r\n                            PROCEDENCIA = '{22}',\r\n                            ESTADOCIVIL = '{23}',\r\n                            INFOADICIONAL = '{24}',\r\n                            NOTAS = '{25}',\r\n                            FOTOARCHIVO = '{26}',\r\n                            SEGUROSOCIAL = '{27}',\r\n                            VIVIENDA = '{28}',\r\n                            VIVIENDATIPO = '{29}',\r\n                            COMPANIA = '{30}',\r\n                            CV3_PACIENTEID = {31},\r\n                            MEDICOID = {32},\r\n                            ISDELETED = {33}\r\n                WHERE       PACIENTEID = {34};";           
            
            string fecha;
            // When IsDefaultDate reports the placeholder date that Get(DataRow) falls back to, the
            // column is set to SQL NULL. Otherwise the date is written as a quoted yyyy-MM-dd
            // literal.
            if (Functions.IsDefaultDate(paciente.FechaDeNacimiento))
            {
                fecha = "NULL";                
            }
            else
            {
                fecha = "'" + paciente.FechaDeNacimiento.ToString("yyyy-MM-dd") + "' ";
            }
            
            // Each of the thirty text fields goes through Functions.RemoveSpecialCharacters before
            // it is placed between quotes in the statement.
            var expedienteNo = Functions.RemoveSpecialCharacters(paciente.ExpedienteNo);
            var titulo = Functions.RemoveSpecialCharacters(paciente.Titulo);
            var nombre = Functions.RemoveSpecialCharacters(paciente.Nombre);
            var segundoNombre = Functions.RemoveSpecialCharacters(paciente.SegundoNombre);
            var apellido = Functions.RemoveSpecialCharacters(paciente.Apellido);
            var segundoApellido = Functions.RemoveSpecialCharacters(paciente.SegundoApellido);
            var direccion = Functions.RemoveSpecialCharacters(paciente.Direccion);
            var ciudad = Functions.RemoveSpecialCharacters(paciente.Ciudad);
            var estado = Functions.RemoveSpecialCharacters(paciente.Estado);
            var codigoPostal = Functions.RemoveSpecialCharacters(paciente.CodigoPostal);
            var telefonoCasa = Functions.RemoveSpecialCharacters(paciente.TelefonoCasa);
            var telefonoOficina = Functions.RemoveSpecialCharacters(paciente.TelefonoOficina);
            var lugarDeNacimiento = Functions.RemoveSpecialCharacters(paciente.LugarDeNacimiento);
            var edad = Functions.RemoveSpecialCharacters(paciente.Edad);
            var genero = Functions.RemoveSpecialCharacters(paciente.Genero);
            var email = Functions.RemoveSpecialCharacters(paciente.Email);
            var ocupacion = Functions.RemoveSpecialCharacters(paciente.Ocupacion);
            var escolaridad = Functions.RemoveSpecialCharacters(paciente.Escolaridad);
            var nombrePadre = Functions.RemoveSpecialCharacters(paciente.NombrePadre);
            var nombreMadre = Functions.RemoveSpecialCharacters(paciente.NombreMadre);
            var nombrePareja = Functions.RemoveSpecialCharacters(paciente.NombrePareja);
            var procedencia = Functions.RemoveSpecialCharacters(paciente.Procedencia);
            var estadocivil = Functions.RemoveSpecialCharacters(paciente.EstadoCivil);
            var infoadicional = Functions.RemoveSpecialCharacters(paciente.InfoAdicional);
            var notas = Functions.RemoveSpecialCharacters(paciente.Notas);
            var foto = Functions.RemoveSpecialCharacters(paciente.Foto);
            var seguroSocial  = Functions.RemoveSpecialCharacters(paciente.SeguroSocial);
            var vivienda = Functions.RemoveSpecialCharacters(paciente.Vivienda);
            var viviendaTipo = Functions.RemoveSpecialCharacters(paciente.ViviendaTipo);
            var companyName = Functions.RemoveSpecialCharacters(paciente.CompanyName);

            // Four fields are cut to fixed maximum lengths before formatting: both phones to 20
            // characters, the postal code to 10 and the state to 50. For example, a 24-character
            // phone keeps its first 20 characters, while an 8-character one passes through whole
            // because Substring then takes its full length.
            var length = 20; 
            telefonoCasa = telefonoCasa.Substring(0, telefonoCasa.Length > length ? length : telefonoCasa.Length);
            telefonoOficina = telefonoOficina.Substring(0, telefonoOficina.Length > length ? length : telefonoOficina.Length);
            length = 10;
            codigoPostal = codigoPostal.Substring(0, codigoPostal.Length > length ? length : codigoPostal.Length);
            length = 50;
            estado = estado.Substring(0, estado.Length > length ? length : estado.Length);


            // The argument order must match the numbered placeholders exactly. The date is the
            // thirteenth argument, and the patient id, used only in the WHERE clause, comes last.
            var sql = string.Format(insertStatement,
                                        expedienteNo,
                                        titulo,
                                        nombre,
                                        segundoNombre,
                                        apellido,
                                        segundoApellido,
                                        direccion,
                                        ciudad,
                                        estado,
                                        codigoPostal,
                                        telefonoCasa,
                                        telefonoOficina,
                                        fecha,
                                        lugarDeNacimiento,
                                        edad,
                                        genero,
                                        email,
                                        ocupacion,
                                        escolaridad,
                                        nombrePadre,
                                        nombreMadre,
                                        nombrePareja,
                                        procedencia,
                                        estadocivil,
                                        infoadicional,
                                        notas,
                                        foto,
                                        seguroSocial,
                                        vivienda,
                                        viviendaTipo,
                                        companyName,
                                        paciente.Cv3PacienteId,
                                        paciente.MedicoId,
                                        paciente.IsDeleted,
                                        paciente.Id);


            // Each call opens its own connection, and the transaction wraps only the UPDATE of the
            // patient row.
            var security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);
            var transaction = security.Connection.BeginTransaction();
            var command = new FbCommand(sql, security.Connection, transaction) { CommandType = CommandType.Text };

            try
            {
                // save the Paciente
                command.ExecuteNonQuery();
                // The patient update is committed before any child is saved, so an exception from
                // the HistoriaBasica or Incapacidad providers leaves the patient change in place.
                transaction.Commit();
                transaction.Dispose();

                // save the Historia Basica
                GenericSingleton<HistoriaBasicaDataProvider>.GetInstance().Save(paciente.HistoriaBasica);

                // save the Incapacidades
                foreach (var incapacidad in paciente.Incapacidades)
                {
                    // Each incapacidad is saved one at a time through the shared
                    // IncapacidadDataProvider instance.
                    GenericSingleton<IncapacidadDataProvider>.GetInstance().Save(incapacidad);
                }
            }
            finally
            {
                // Disconnect runs whether the update and child saves succeed or throw.
                security.Disconnect();
            }
            return paciente;
        }

        /// <summary>
        /// Soft delete: sets IsDeleted to 1 on the patient, its history and each incapacidad, since
        /// Convert.ToInt16(true) gives 1, and then lets Save write the flags. Because most lookups
        /// filter on ISDELETED = 0, the patient then drops out of Get, the search list and the
        /// expediente numbering. HistoriaBasica must not be null here, which Get(DataRow) ensures
        /// for loaded patients.
        /// </summary>
        public override void Remove(Paciente paciente)
        {
            paciente.IsDeleted = Convert.ToInt16(true);
            paciente.HistoriaBasica.IsDeleted = Convert.ToInt16(true);

            foreach (var incapacidad in paciente.Incapacidades)
            {
                incapacidad.IsDeleted = Convert.ToInt16(true);
            }                       
                        
            Save(paciente);
        }

        /// <summary>
        /// Creates the row on one connection. It takes the next value of TBL_PACIENTE_ID_GEN and
        /// inserts a minimal row with that id. Only the id, MEDICOID, the name, the surname and a
        /// placeholder birth date are written, so the other fields reach the table only through a
        /// later Save.
        /// </summary>
        public override Paciente Add(Paciente paciente)
        {
            var security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);
            // GEN_ID with step 1 increments the generator and returns the new value. Selecting it
            // from rdb$database, Firebird's one-row system table, yields exactly one row.
            // Generator increments are not rolled back, so a later failure leaves that id unused.
            var idCommand = new FbCommand("SELECT GEN_ID(TBL_PACIENTE_ID_GEN,1) AS ID FROM rdb$database; ", security.Connection)
            {
                CommandType = CommandType.Text
            };

            try
            {
                // The using covers the whole if block, so the reader is disposed after it, and the
                // reader is also closed explicitly before the insert runs on the same connection.
                // If Read returns false, no row is inserted and the patient comes back with its Id
                // unchanged.
                using (var reader = idCommand.ExecuteReader())
                if (reader.Read())
                {
                    var id = Convert.ToInt32(reader["ID"]);
                    reader.Close();

                    // The birth date column receives Functions.DefaultDate, converted by
                    // DateHelper.ToFirebirdCompatible, as a placeholder.
                    const string insertStatement = "INSERT INTO TBL_PACIENTE (PACIENTEID, MEDICOID, NOMBRE, APELLIDO, FECHADENACIMIENTO) \r\n                                        VALUES ({0}, {1}, '{2}', '{3}', '{4}');";

                    var nombre = Functions.RemoveSpecialCharacters(paciente.Nombre);
                    var apellido = Functions.RemoveSpecialCharacters(paciente.Apellido);
                    var sql = string.Format(insertStatement,
                                            id,
                                            paciente.MedicoId,
                                            nombre,
                                            apellido,
                                            CV.Data.Extensions.DateHelper.ToFirebirdCompatible(DateTime.Parse(Functions.DefaultDate)));

                    var transaction = security.Connection.BeginTransaction();
                    var command = new FbCommand(sql, security.Connection, transaction)
                    {
                        CommandType = CommandType.Text
                    };
                    // The INSERT runs in its own transaction that is committed at once; the
                    // generator value was taken outside it.
                    command.ExecuteNonQuery();
                    transaction.Commit();
                    transaction.Dispose();

                    // The generated id is written back into the caller's object, and the history
                    // is then loaded by that id and assigned as the provider returns it.
                    paciente.Id = id;
                    paciente.HistoriaBasica= GenericSingleton<HistoriaBasicaDataProvider>.GetInstance().GetByPacienteId(paciente.Id); 
                }

            }
            finally
            {
                security.Disconnect();
            }

            return paciente;
        }      

        /// <summary>
        /// Builds the next expediente number, in the form CV-n, for the consultorio that owns the
        /// given medico. The number is computed across all medicos of that consultorio, so they
        /// share one series.
        /// </summary>
        public string GetNextExpedienteNo(int medicoId)
        {
            long ret;

            // find the consultorioId for this medico
            var consultorioId = GenericSingleton<MedicoDataProvider>.GetInstance().Get(medicoId).ConsultorioId;

            // The query strips the CV- prefix, casts the rest to an integer and takes the highest
            // value among non-deleted patients whose medico belongs to the consultorio. For
            // example, with CV-7 and CV-12 on file, MAX yields 12 and the method returns CV-13.
            // Deleted patients are left out, so if the highest number is deleted it is handed out
            // again.
            var sql = string.Format("SELECT\tMAX(CAST(REPLACE(EXPEDIENTENO,'CV-','') AS INTEGER)) AS EXP \r\n                        FROM\tTBL_PACIENTE \r\n                        WHERE\t(EXPEDIENTENO <> '' AND EXPEDIENTENO IS NOT NULL)\r\n                                AND ISDELETED = 0 \r\n                                AND MEDICOID IN \r\n                                ( \r\n                                    SELECT \tMEDICOID \r\n                                    FROM \tTBL_MEDICO \r\n                                    WHERE\tCONSULTORIOID = {0}\r\n                                )\r\n                                AND EXPEDIENTENO LIKE 'CV-%';", consultorioId);

            var security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);
            try
            {
                var expCommand = new FbCommand(sql, security.Connection)
                {
                    CommandType = CommandType.Text
                };

                var ds = new DataSet();
                var adapter = new FbDataAdapter(expCommand);
                adapter.Fill(ds);

                // An aggregate query returns one row even when nothing matches, with EXP as NULL.
                // That DBNull is not a C# null, its ToString is empty and TryParse fails, so
                // maxExp becomes 0 and the result is CV-1. The else branch covers a result with no
                // rows at all.
                if (ds.Tables["Table"].Rows.Count > 0)
                {
                    long result;
                    var maxExp = (ds.Tables["Table"].Rows[0]["EXP"] != null) && (long.TryParse(ds.Tables["Table"].Rows[0]["EXP"].ToString(), out result))
                                            ? result
                                            : 0;
                    ret = maxExp + 1;
                }
                else
                {
                    ret = 1;
                }
            }
            finally
            {
                security.Disconnect();
            }


            // The number is appended as plain text with no padding, so 13 becomes CV-13.
            return "CV-" + ret;
        }
        
        /// <summary>
        /// Lists one medico's non-deleted patients that have a name but no expediente number,
        /// oldest creation date first. Each row is fully mapped, with its children, through
        /// Get(DataRow).
        /// </summary>
        public IList<Paciente> GetPacientesWithOutExpedienteNo(int medicoId)
        {
            var sql = "SELECT  * ";
            sql += "FROM TBL_PACIENTE ";
            sql += "WHERE (EXPEDIENTENO = '' OR EXPEDIENTENO IS NULL) ";
            sql += "AND MEDICOID = " + medicoId + " ";
            sql += "AND ISDELETED = 0 ";
            sql += "AND (NOMBRE <> '' AND NOMBRE IS NOT NULL) ";
            sql += "ORDER BY FECHADECREACION ASC; ";


            var ds = GetDataSet(sql);

            var pacientes = new List<Paciente>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    var paciente = Get(row);
                    pacientes.Add(paciente);
                }
            }

            return pacientes;
        }
        
        /// <summary>
        /// Gets the dataset to perform a patient search (my own consultorio)
        /// </summary>
        /// <param name="usuarioId">usuario</param>        
        /// <param name="maxNoOfPacientesToDisplay">the max no of pacientes to retrieve</param>
        /// <returns></returns>        
        public ds_paciente GetSearchList(int usuarioId, int maxNoOfPacientesToDisplay)
        {            
            // With needsActivation false no FIRST clause is added, so maxNoOfPacientesToDisplay
            // has no effect through this overload.
            return GetSearchList(usuarioId, maxNoOfPacientesToDisplay, false);
        }

        /// <summary>
        /// Gets the dataset to perform a patient search (my own consultorio)
        /// </summary>
        /// <param name="usuarioId">usuario</param>        
        /// <param name="maxNoOfPacientesToDisplay">the max no of pacientes to retrieve</param>        
        /// <param name="needsActivation">indicates if the number of pacientes retrieved is limited</param>
        /// <returns></returns>
        public ds_paciente GetSearchList(int usuarioId, int maxNoOfPacientesToDisplay, bool needsActivation)
        {            
            var security = new CvSecurity();
            // The row limit goes into placeholder {1} right after SELECT only when needsActivation
            // is true; otherwise every matching patient is returned.
            var first = string.Format(" FIRST {0} ", (int) maxNoOfPacientesToDisplay);
            var firstActivated = needsActivation ? first : "";
                                               
            // The nested REPLACE calls collapse runs of spaces left by empty name parts: spaces
            // become <>, each >< between neighbours is removed, and <> turns back into a space.
            // For example X, an empty middle name, Y and an empty second surname give 'X  Y ',
            // then 'X<><>Y<>', then 'X<>Y<>', and finally 'X Y ' with one trailing space. Under
            // SQL rules, a NULL in any part makes the whole concatenation NULL.
            var sql = string.Format("SELECT {1} TBL_PACIENTE.PACIENTEID \t    \r\n                                            ,TBL_PACIENTE.MEDICOID         \r\n                                            ,TBL_PACIENTE.EXPEDIENTENO     \t\r\n                                            ,TBL_PACIENTE.TITULO \t    \r\n                                            ,TBL_PACIENTE.NOMBRE     \t\r\n                                            ,TBL_PACIENTE.SEGUNDONOMBRE \t    \r\n                                            ,TBL_PACIENTE.APELLIDO     \t\r\n                                            ,TBL_PACIENTE.SEGUNDOAPELLIDO \t    \r\n                                            ,REPLACE(REPLACE(REPLACE(TBL_PACIENTE.NOMBRE || ' ' || TBL_PACIENTE.SEGUNDONOMBRE || ' ' || TBL_PACIENTE.APELLIDO || ' ' || TBL_PACIENTE.SEGUNDOAPELLIDO,' ','<>'),'><',''),'<>',' ') AS NOMBREAPELLIDOS     \t\r\n                                            ,TBL_PACIENTE.TELEFONOCASA \t    \r\n                                            ,TBL_PACIENTE.TELEFONOOFICINA     \t\r\n                                            ,TBL_PACIENTE.EMAIL \t    \r\n                                            ,TBL_PACIENTE.STATUS \t    \r\n                                            ,TBL_PACIENTE.FOTOARCHIVO     \t\r\n                                            ,TBL_PACIENTE.FECHADENACIMIENTO\r\n                                            ,TBL_PACIENTE.FECHADECREACION \t    \r\n                                            ,TBL_PACIENTE.ISDELETED         \r\n                                            ,REPLACE(REPLACE(REPLACE(TBL_MEDICO.NOMBRE || ' ' || TBL_MEDICO.SEGUNDONOMBRE || ' ' || TBL_MEDICO.APELLIDO || ' ' || TBL_MEDICO.SEGUNDOAPELLIDO,' ','<>'),'><',''),'<>',' ') AS MEDICO   \r\n                                            ,TBL_PACIENTE.SEGUROSOCIAL\r\n                                FROM \t\tTBL_PACIENTE   \t\t\t\t\r\n                                                INNER JOIN TBL_MEDICO\r\n                                                    ON TBL_PACIENTE.MEDICOID = TBL_MEDICO.MEDICOID                     \r\n                                                    AND TBL_MEDICO.ISDELETED = 0   \r\n                                WHERE       TBL_PACIENTE.ISDELETED = 0   \t\t\r\n                                            AND (TBL_PACIENTE.MEDICOID = (SELECT FIRST 1 MEDICOID FROM TBL_MEDICO WHERE USUARIOID = {0})  \t\t\r\n                                            OR TBL_PACIENTE.MEDICOID IN (SELECT MEDICOID FROM TBL_PACIENTE_ACCESO WHERE USUARIOID = {0}))", usuarioId, firstActivated);

            // The WHERE clause admits patients whose medico is the first medico tied to the
            // usuario, or any medico listed for that usuario in TBL_PACIENTE_ACCESO. The inner
            // join drops patients whose medico is deleted.
            var ds = new ds_paciente();
            
            try
            {
                // Connect sits inside the try, so Disconnect runs even when connecting throws.
                security.Connect(CvSecurity.Database.MiConsultorio);                
                var command = new FbCommand(sql, security.Connection)
                {
                    CommandType = CommandType.Text
                };

                var adapater = new FbDataAdapter(command);
                // Results go into the typed dt_paciente_search table. With no ORDER BY, the
                // database decides which rows a FIRST limit keeps.
                adapater.Fill(ds, ds.dt_paciente_search.TableName);                
            }
            finally
            {
                security.Disconnect();
            }

            return ds;
        }

        public Paciente GetByNoExpediente(string noExpediente)
        {
            var sql = "SELECT FIRST 1 * ";
            sql += "FROM TBL_PACIENTE ";
            sql += "WHERE EXPEDIENTENO = '{0}' ";
            sql += " AND ISDELETED = 0; ";

            // The value is cleaned with the same RemoveSpecialCharacters call that Save applies
            // before storing EXPEDIENTENO, so both sides are compared in the same form. An empty
            // Paciente comes back when nothing matches.
            noExpediente = Functions.RemoveSpecialCharacters(noExpediente);

            sql = string.Format(sql, noExpediente);
            var ds = GetDataSet(sql);

            var paciente = new Paciente();
            if (ds.Tables[0].Rows.Count > 0)
            {
                paciente = Get(ds.Tables[0].Rows[0]);
            }

            return paciente;
        }

        public Paciente GetByCv3PacienteId(int cv3PacienteId)
        {
            // Unlike the other single-patient lookups, this query has no ISDELETED filter, so it
            // can return a soft-deleted patient. An empty Paciente is returned when no row
            // matches.
            var sql = "SELECT FIRST 1 * ";
            sql += "FROM TBL_PACIENTE ";
            sql += "WHERE CV3_PACIENTEID = {0}; ";

            sql = string.Format(sql, cv3PacienteId);
            var ds = GetDataSet(sql);

            var paciente = new Paciente();
            if (ds.Tables[0].Rows.Count > 0)
            {
                paciente = Get(ds.Tables[0].Rows[0]);
            }

            return paciente;
        }

        /// <summary>
        /// Gets the Paciente Full Name
        /// </summary>
        /// <param name="pacienteId">id</param>
        /// <returns>string name</returns>
        public string GetPacienteFullName(int pacienteId)
        {
            // Reads only the four name columns and fills a throwaway Paciente so its
            // PacienteFullName property does the formatting, without the child lookups
            // Get(DataRow) would trigger. Returns an empty string for an unknown or deleted id.
            var sql = "SELECT FIRST 1 NOMBRE, SEGUNDONOMBRE, APELLIDO, SEGUNDOAPELLIDO ";
            sql += "FROM TBL_PACIENTE ";
            sql += "WHERE PACIENTEID = {0} ";
            sql += " AND ISDELETED = 0; ";

            sql = string.Format(sql, pacienteId);
            var ds = GetDataSet(sql);

            if (ds.Tables[0].Rows.Count > 0)
            {
                var row = ds.Tables[0].Rows[0];

                var paciente = new Paciente
                {
                    Nombre = row["NOMBRE"].ToString().Trim(),
                    SegundoNombre = row["SEGUNDONOMBRE"].ToString().Trim(),
                    Apellido = row["APELLIDO"].ToString().Trim(),
                    SegundoApellido = row["SEGUNDOAPELLIDO"].ToString().Trim()
                };

                return paciente.PacienteFullName;
            }


            return string.Empty;
        }

        /// <summary>
        /// Get a LOV dropdown for displaying in the UI
        /// </summary>
        /// <returns>A LOV dataset for UI display</returns>
        public DataSet GetTipoDeSangreDropDown()
        {
            // Runs the stored procedure and returns its result set unchanged in an untyped
            // DataSet; the Tabaquismo and Alcoholismo dropdowns below follow the same pattern with
            // other procedures.
            var security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);
            var command = new FbCommand("SP_LK_TIPODESANGRE", security.Connection) { CommandType = CommandType.StoredProcedure };
            var ds = new DataSet();

            try
            {
                var adapter = new FbDataAdapter(command);
                adapter.Fill(ds);
            }
            finally
            {
                security.Disconnect();
            }

            return ds;
        }

        /// <summary>
        /// Get a LOV dropdown for displaying in the UI
        /// </summary>
        /// <returns>A LOV dataset for UI display</returns>
        public DataSet GetTabaquismoDropDown()
        {
            var security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);
            // Same pattern as the TipoDeSangre dropdown, using SP_LK_TABAQUISMO.
            var command = new FbCommand("SP_LK_TABAQUISMO", security.Connection) { CommandType = CommandType.StoredProcedure };
            var ds = new DataSet();

            try
            {
                var adapter = new FbDataAdapter(command);
                adapter.Fill(ds);
            }
            finally
            {
                security.Disconnect();
            }

            return ds;
        }

        /// <summary>
        /// Get a LOV dropdown for displaying in the UI
        /// </summary>
        /// <returns>A LOV dataset for UI display</returns>
        public DataSet GetAlcoholismoDropDown()
        {
            var security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);
            // Same pattern again, using SP_LK_ALCOHOLISMO.
            var command = new FbCommand("SP_LK_ALCOHOLISMO", security.Connection) { CommandType = CommandType.StoredProcedure };
            var ds = new DataSet();

            try
            {
                var adapter = new FbDataAdapter(command);
                adapter.Fill(ds);
            }
            finally
            {
                security.Disconnect();
            }

            return ds;
        }

        /// <summary>
        /// Counts the non-deleted patient rows of all medicos, whether or not EXPEDIENTENO is set.
        /// ExecuteScalar returns the count as an object, and Convert.ToInt32 turns it into an int.
        /// </summary>
        public int GetTotalNoOfExpedientes()
        {
            int ret;

            var sql = "SELECT COUNT(*) ";
            sql += "FROM TBL_PACIENTE ";
            sql += "WHERE ISDELETED = 0; ";


            var security = new CvSecurity();
            try
            {
                security.Connect(CvSecurity.Database.MiConsultorio);
                var command = new FbCommand(sql, security.Connection) { CommandType = CommandType.Text };
                ret = Convert.ToInt32(command.ExecuteScalar());
            }
            finally
            {
                security.Disconnect();
            }

            return ret;
        }

        /// <summary>
        /// Counts appointments with no RECURRENCEINFO that start in the given month of the given
        /// year. The paired &gt;= and &lt;= conditions pin each part exactly: with month 3, MONTH
        /// &gt;= 3 and MONTH &lt;= 3 leave only month 3, and the same holds for the year.
        /// </summary>
        public int GetAppointmentsByMonthYear(int month, int year)
        {
            int ret;

            var sql = "SELECT COUNT(*) ";
            sql += "FROM TBL_APPOINTMENT ";
            sql += "WHERE (EXTRACT(YEAR FROM TBL_APPOINTMENT.STARTTIME) >= {0} AND EXTRACT(MONTH FROM TBL_APPOINTMENT.STARTTIME) >= {1}) ";            
            sql += "AND (EXTRACT(YEAR FROM TBL_APPOINTMENT.STARTTIME) <= {0} AND EXTRACT(MONTH FROM TBL_APPOINTMENT.STARTTIME) <= {1}) ";            
            sql += "AND RECURRENCEINFO IS NULL;";

            // The year fills {0} and the month {1}, matching the string.Format argument order.
            sql = string.Format(sql, year, month);

            var security = new CvSecurity();
            try
            {
                security.Connect(CvSecurity.Database.MiConsultorio);
                var command = new FbCommand(sql, security.Connection) { CommandType = CommandType.Text };
                ret = Convert.ToInt32(command.ExecuteScalar());
            }
            finally
            {
                security.Disconnect();
            }

            return ret;
        }
    }
}
