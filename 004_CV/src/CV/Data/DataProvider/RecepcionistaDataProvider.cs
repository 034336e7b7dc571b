/*
 * Maps rows of TBL_RECEPCIONISTA in a Firebird database to Recepcionista entities and writes them
 * back. Reads run through GetDataSet and the row mapper Get(DataRow), which also fetches each
 * row's login data from UsuarioDataProvider. Add reserves a key from a generator and inserts a
 * minimal row, Save rewrites every column inside a transaction, and Remove is a soft delete
 * through Save. Two ids travel together: Id holds USUARIOID, the user id, and RecepcionistaId
 * holds the table key; each lookup uses one or the other.
 */
using CV.Core.Entities;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CV.Data.DataProvider
{
    /// <summary>
    /// Every read filters on ISDELETED = 0, so soft-deleted receptionists are invisible to Get,
    /// Get() and GetByUsuarioId.
    /// </summary>
    public class RecepcionistaDataProvider : BaseDataProvider<Recepcionista>
    {
        /// <summary>
        /// Builds one entity from a result row and then runs one extra user query for that row.
        /// Text columns go through ToString, so a DBNull becomes an empty string rather than null.
        /// </summary>
        public override Recepcionista Get(DataRow row)
        {
            // USUARIOID and RECEPCIONISTAID are unboxed directly with (int), so a NULL in either
            // column throws InvalidCastException.
            var item = new Recepcionista
            {
                Id                  = (int)row["USUARIOID"],
                RecepcionistaId     = (int)row["RECEPCIONISTAID"],
                RecepcionistaNo     = row["RECEPCIONISTANO"].ToString(),
                Nombre              = row["NOMBRE"].ToString(),
                SegundoNombre       = row["SEGUNDONOMBRE"].ToString(),
                Apellido            = row["APELLIDO"].ToString(),
                SegundoApellido     = row["SEGUNDOAPELLIDO"].ToString(),
                Direccion           = row["DIRECCION"].ToString(),
                Ciudad              = row["CIUDAD"].ToString(),
                Colonia             = row["COLONIA"].ToString(),
                Delegacion          = row["DELEGACION"].ToString(),
                Estado              = row["ESTADO"].ToString(),
                CodigoPostal        = row["CODIGOPOSTAL"].ToString(),
                TelefonoDomicilio   = row["TELEFONODOMICILIO"].ToString(),
                TelefonoOficina     = row["TELEFONOOFICINA"].ToString(),
                TelefonoMovil       = row["TELEFONOMOVIL"].ToString(),
                TelefonoExtra       = row["TELEFONOEXTRA"].ToString(),
                Email               = row["EMAIL"].ToString(),
                Extra1              = row["EXTRA1"].ToString(),
                Extra2              = row["EXTRA2"].ToString(),
                Extra3              = row["EXTRA3"].ToString(),
                Notas               = row["NOTAS"].ToString(),
            };

            // A NULL CONSULTORIOID leaves ConsultorioId at its default instead of failing the
            // cast.
            if (!Convert.IsDBNull(row["CONSULTORIOID"]))
            {
                item.ConsultorioId = (int)row["CONSULTORIOID"];
            }

            // Any value Convert.ToDateTime rejects, including DBNull, falls back to
            // Functions.DefaultDate, so a bad creation date never aborts the mapping.
            try
            {
                item.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                item.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            // Campo ISDELETED.
            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                // The unbox requires the column to arrive as a 16-bit integer; a value boxed as
                // another numeric type throws InvalidCastException here.
                item.IsDeleted = (Int16)row["ISDELETED"];
            }

            // Carga Datos Usuario.
            LoadUsuario(item);

            return item;
        }

        /// <summary>
        /// Copies Id, the credentials (Contrasena, PasswordHash, PasswordSalt), the user name,
        /// Status and UsuarioTipo from the user record found by the receptionist's Id. Each call
        /// opens its own query, so loading N receptionists costs N extra round trips.
        /// </summary>
        private static void LoadUsuario(Recepcionista recepcionista)
        {
            UsuarioDataProvider usuarioDataProvider = new UsuarioDataProvider();
            CV.Core.Entities.Usuario usuario = usuarioDataProvider.Get(recepcionista.Id);
            recepcionista.Id = usuario.Id;

            recepcionista.Contrasena = usuario.Contrasena;
            recepcionista.NombreDeUsuario = usuario.NombreDeUsuario;
            recepcionista.Status = usuario.Status;
            recepcionista.UsuarioTipo = usuario.UsuarioTipo;
            recepcionista.PasswordHash = usuario.PasswordHash;
            recepcionista.PasswordSalt = usuario.PasswordSalt;
        }

        /// <summary>
        /// Swaps null for an empty string, so a null Notas is written as '' rather than SQL NULL;
        /// any non-null value passes through unchanged.
        /// </summary>
        private static object ParameterValue(object value)
        {
            return value ?? string.Empty;
        }

        /// <summary>
        /// Looks up by RECEPCIONISTAID, not by user id. When no live row matches, it returns a new
        /// empty Recepcionista with Id and RecepcionistaId at 0 rather than null, so callers must
        /// check the ids.
        /// </summary>
        public override Recepcionista Get(int id)
        {
            string Query = string.Format("SELECT FIRST 1 * FROM TBL_RECEPCIONISTA WHERE RECEPCIONISTAID = {0} AND ISDELETED = 0;", id);
            DataSet dataSet = GetDataSet(Query);

            Recepcionista item = new Recepcionista();

            if (dataSet.Tables[0].Rows.Count > 0)
            {
                item = Get(dataSet.Tables[0].Rows[0]);
            }

            return item;
        }

        /// <summary>
        /// Maps every non-deleted row in table order; with no rows it returns an empty list, never
        /// null.
        /// </summary>
        public override IList<Recepcionista> Get()
        {
            DataSet dataSet = GetDataSet("SELECT * FROM TBL_RECEPCIONISTA WHERE ISDELETED = 0;");

            var list = new List<Recepcionista>();
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in dataSet.Tables[0].Rows)
                {
                    Recepcionista recepcionista = Get(row);
                    list.Add(recepcionista);
                }
            }

            return list;
        }

        /// <summary>
        /// An entity with Id 0 (no linked user) is returned untouched without touching the
        /// database. Otherwise every listed column is overwritten from the object, so a partly
        /// filled entity blanks out the columns it lacks.
        /// </summary>
        public override Recepcionista Save(Recepcionista recepcionista)
        {
            if (recepcionista.Id == 0)
            {
                return recepcionista;
            }

            // The WHERE uses RecepcionistaId; if it matches no row, the update affects zero rows,
            // the count is ignored, and the method still returns normally.
            string query = @"UPDATE TBL_RECEPCIONISTA
                  SET 	  RECEPCIONISTANO   = @RECEPCIONISTANO,
  		                  USUARIOID         = @USUARIOID,
                          NOMBRE            = @NOMBRE,
                          SEGUNDONOMBRE     = @SEGUNDONOMBRE,
                          APELLIDO          = @APELLIDO,
                          SEGUNDOAPELLIDO   = @SEGUNDOAPELLIDO, 
                          DIRECCION         = @DIRECCION,
                          COLONIA           = @COLONIA,
                          DELEGACION        = @DELEGACION,
                          CIUDAD            = @CIUDAD,
                          ESTADO            = @ESTADO,
                          CODIGOPOSTAL      = @CODIGOPOSTAL,
                          TELEFONOOFICINA   = @TELEFONOOFICINA,
                          TELEFONODOMICILIO = @TELEFONODOMICILIO,
                          TELEFONOMOVIL     = @TELEFONOMOVIL,
                          TELEFONOEXTRA     = @TELEFONOEXTRA,
                          EMAIL             = @EMAIL,
                          FOTOGRAFIA        = @FOTOGRAFIA,
                          EXTRA1            = @EXTRA1,
                          EXTRA2            = @EXTRA2,
                          EXTRA3            = @EXTRA3,
                          NOTAS             = @NOTAS,
                          CONSULTORIOID     = @CONSULTORIOID,
                          ISDELETED         = @ISDELETED
                    WHERE RECEPCIONISTAID   = @RECEPCIONISTAID; ";

            // Free-text fields are stripped with Functions.RemoveSpecialCharacters before binding;
            // Fotografia is bound as is.
            string recepcionistaNoString = Functions.RemoveSpecialCharacters(recepcionista.RecepcionistaNo);
            string nombreString = Functions.RemoveSpecialCharacters(recepcionista.Nombre);
            string segundoNombreString = Functions.RemoveSpecialCharacters(recepcionista.SegundoNombre);
            string apellidoString = Functions.RemoveSpecialCharacters(recepcionista.Apellido);
            string segundoApellidoString = Functions.RemoveSpecialCharacters(recepcionista.SegundoApellido);
            string direccionString = Functions.RemoveSpecialCharacters(recepcionista.Direccion);
            string coloniaString = Functions.RemoveSpecialCharacters(recepcionista.Colonia);
            string delegacionString = Functions.RemoveSpecialCharacters(recepcionista.Delegacion);
            string ciudadSring = Functions.RemoveSpecialCharacters(recepcionista.Ciudad);
            string estadoString = Functions.RemoveSpecialCharacters(recepcionista.Estado);
            string codigoPostalString = Functions.RemoveSpecialCharacters(recepcionista.CodigoPostal);
            string telefonoOficinaString = Functions.RemoveSpecialCharacters(recepcionista.TelefonoOficina);
            string telefonoDomicilioString = Functions.RemoveSpecialCharacters(recepcionista.TelefonoDomicilio);
            string telefonoMovilString = Functions.RemoveSpecialCharacters(recepcionista.TelefonoMovil);
            string telefonoExtraString = Functions.RemoveSpecialCharacters(recepcionista.TelefonoExtra);
            string emailString = Functions.RemoveSpecialCharacters(recepcionista.Email);
            string extra1String = Functions.RemoveSpecialCharacters(recepcionista.Extra1);
            string extra2String = Functions.RemoveSpecialCharacters(recepcionista.Extra2);
            string extra3String = Functions.RemoveSpecialCharacters(recepcionista.Extra3);
            string notasString = Functions.RemoveSpecialCharacters(recepcionista.Notas);

            CvSecurity _Sec = new CvSecurity();
            _Sec.Connect(CvSecurity.Database.MiConsultorio);

            // The update runs in its own transaction on a fresh connection, committed only after
            // ExecuteNonQuery succeeds.
            FbTransaction trans = _Sec.Connection.BeginTransaction();
            FbCommand _Command = new FbCommand(query, _Sec.Connection, trans);
            _Command.CommandType = CommandType.Text;

            _Command.Parameters.AddWithValue("@RECEPCIONISTANO", ParameterValue(recepcionistaNoString));
            _Command.Parameters.AddWithValue("@USUARIOID", recepcionista.Id);
            _Command.Parameters.AddWithValue("@NOMBRE", ParameterValue(nombreString));
            _Command.Parameters.AddWithValue("@SEGUNDONOMBRE", ParameterValue(segundoNombreString));
            _Command.Parameters.AddWithValue("@APELLIDO", ParameterValue(apellidoString));
            _Command.Parameters.AddWithValue("@SEGUNDOAPELLIDO", ParameterValue(segundoApellidoString));
            _Command.Parameters.AddWithValue("@DIRECCION", ParameterValue(direccionString));
            _Command.Parameters.AddWithValue("@COLONIA", ParameterValue(coloniaString));
            _Command.Parameters.AddWithValue("@DELEGACION", ParameterValue(delegacionString));
            _Command.Parameters.AddWithValue("@CIUDAD", ParameterValue(ciudadSring));
            _Command.Parameters.AddWithValue("@ESTADO", ParameterValue(estadoString));
            _Command.Parameters.AddWithValue("@CODIGOPOSTAL", ParameterValue(codigoPostalString));
            _Command.Parameters.AddWithValue("@TELEFONOOFICINA", ParameterValue(telefonoOficinaString));
            _Command.Parameters.AddWithValue("@TELEFONODOMICILIO", ParameterValue(telefonoDomicilioString));
            _Command.Parameters.AddWithValue("@TELEFONOMOVIL", ParameterValue(telefonoMovilString));
            _Command.Parameters.AddWithValue("@TELEFONOEXTRA", ParameterValue(telefonoExtraString));
            _Command.Parameters.AddWithValue("@EMAIL", ParameterValue(emailString));
            _Command.Parameters.AddWithValue("@FOTOGRAFIA", ParameterValue(recepcionista.Fotografia));
            _Command.Parameters.AddWithValue("@EXTRA1", ParameterValue(extra1String));
            _Command.Parameters.AddWithValue("@EXTRA2", ParameterValue(extra2String));
            _Command.Parameters.AddWithValue("@EXTRA3", ParameterValue(extra3String));
            _Command.Parameters.AddWithValue("@NOTAS", ParameterValue(notasString));
            // ConsultorioId, IsDeleted and RecepcionistaId are bound without ParameterValue, so
            // they go in as their current values.
            _Command.Parameters.AddWithValue("@CONSULTORIOID", recepcionista.ConsultorioId);
            _Command.Parameters.AddWithValue("@ISDELETED", recepcionista.IsDeleted);
            _Command.Parameters.AddWithValue("@RECEPCIONISTAID", recepcionista.RecepcionistaId);

            try
            {
                _Command.ExecuteNonQuery();

                trans.Commit();
            }
            catch
            {
                trans.Rollback();
                throw;
            }
            finally 
            {
                trans.Dispose();
                _Command.Dispose();
                _Sec.Disconnect();
            }

            return recepcionista;
        }

        /// <summary>
        /// A soft delete: it sets IsDeleted to 1 and relies on Save, so it inherits Save's rules,
        /// does nothing when Id is 0, and writes back all other fields as they stand on the object.
        /// </summary>
        public override void Remove(Recepcionista recepcionista)
        {
            recepcionista.IsDeleted = 1;
            Save(recepcionista);
        }

        /// <summary>
        /// Agrega un nuevo recepcionista.
        /// </summary>
        public override Recepcionista Add(Recepcionista recepcionista)
        {
            CvSecurity _Sec = new CvSecurity();
            _Sec.Connect(CvSecurity.Database.MiConsultorio);

            // GEN_ID increments the generator by 1 and returns the new value, which becomes the
            // RECEPCIONISTAID of the inserted row.
            FbCommand _Command = new FbCommand("SELECT GEN_ID(TBL_RECEPCIONISTA_ID_GEN,1) AS ID FROM rdb$database; ", _Sec.Connection);
            _Command.CommandType = CommandType.Text;

            try
            {
                using (FbDataReader _DR = _Command.ExecuteReader())
                {
                // If the generator query returns no row, nothing is inserted and the entity comes
                // back with RecepcionistaId unchanged.
                if (_DR.Read())
                {
                    int _RecepcionistaID = Convert.ToInt32(_DR["ID"]);
                    // The reader is closed before the insert because both commands share the one
                    // connection.
                    _DR.Close();

                    // Only five columns are set; the remaining columns take whatever defaults the
                    // table defines until a later Save fills them.
                    string query = @"INSERT INTO TBL_RECEPCIONISTA (RECEPCIONISTAID, USUARIOID, NOMBRE, APELLIDO, CONSULTORIOID) 
                                        VALUES (@RECEPCIONISTAID, @USUARIOID, @NOMBRE, @APELLIDO, @CONSULTORIOID);";

                    // Only Nombre and Apellido are stripped here, matching the only two text
                    // columns this insert writes.
                    string nombrestr = Functions.RemoveSpecialCharacters(recepcionista.Nombre);
                    string apellidostr = Functions.RemoveSpecialCharacters(recepcionista.Apellido);

                    FbTransaction trans = _Sec.Connection.BeginTransaction();
                    _Command = new FbCommand(query, _Sec.Connection, trans);
                    _Command.CommandType = CommandType.Text;

                    _Command.Parameters.AddWithValue("@RECEPCIONISTAID", _RecepcionistaID);
                    _Command.Parameters.AddWithValue("@USUARIOID", recepcionista.Id);
                    _Command.Parameters.AddWithValue("@NOMBRE", ParameterValue(nombrestr));
                    _Command.Parameters.AddWithValue("@APELLIDO", ParameterValue(apellidostr));
                    _Command.Parameters.AddWithValue("@CONSULTORIOID", recepcionista.ConsultorioId);

                    _Command.ExecuteNonQuery();

                    trans.Commit();
                    trans.Dispose();

                    // The new key is written back onto the caller's object, so it can be passed
                    // straight to Save or Get(int) afterwards.
                    recepcionista.RecepcionistaId = _RecepcionistaID;
                }
                }
            }
            finally 
            {
                _Sec.Disconnect();
            }

            return recepcionista;
        }

        /// <summary>
        /// Loads every non-deleted receptionist, each with its user lookup, then matches on Id (the
        /// user id). List.Find returns null when none matches, unlike Get(int), which returns an
        /// empty object.
        /// </summary>
        public Recepcionista GetByUsuarioId(int usuarioId)
        {
            return Get().Cast<Recepcionista>().ToList().Find(r => r.Id == usuarioId);
        }

        /// <summary>
        /// Takes a RecepcionistaId, resolves it to the receptionist's user id, and returns the
        /// doctors that user is linked to through TBL_PACIENTE_ACCESO as a raw DataSet.
        /// </summary>
        public DataSet GetMedicoLista(int recepcionistaId)
        {
            var _Recepcionista = Get(recepcionistaId);
            string query = "";

            query += "SELECT	TBL_MEDICO.* ";
            // NOMBREAPELLIDOS joins first name, surname and second surname with spaces; in SQL, a
            // NULL in any part makes the whole value NULL.
            query += "          , TBL_MEDICO.NOMBRE || ' ' || TBL_MEDICO.APELLIDO || ' ' || TBL_MEDICO.SEGUNDOAPELLIDO AS NOMBREAPELLIDOS ";
            query += "FROM	    TBL_PACIENTE_ACCESO ";
            query += "          INNER JOIN TBL_MEDICO ";
            query += "              ON TBL_PACIENTE_ACCESO.MEDICOID = TBL_MEDICO.MEDICOID ";
            query += "WHERE 	ISDELETED = 0 ";
            // If the receptionist was not found, Id is 0 and the filter becomes USUARIOID = 0.
            query += "          AND TBL_PACIENTE_ACCESO.USUARIOID = " + _Recepcionista.Id.ToString() + ";";
            DataSet ds = GetDataSet(query);

            return ds;
        }
    }
}
