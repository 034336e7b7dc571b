/*
 * Maps the TBL_USUARIO table of the MiConsultorio Firebird database to Usuario objects and back,
 * and wraps the stored procedures that grant, check and revoke a user's access to a medico's
 * records. Reads go through the base class's GetDataSet, or through a connection of their own when
 * a parameter is needed, and every row passes through Get(DataRow). Each write opens its own
 * CvSecurity connection, commits its statement in a transaction and disconnects in a finally
 * block. User rows are not physically deleted: Remove sets ISDELETED to 1, and the user queries
 * filter on ISDELETED = 0. Add and Save also keep the linked Resource row in step through
 * ResourceDataProvider.
 */
using CV.Core.Entities;
using CV.Core.Enums;
using System;
using System.Data;
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;


namespace CV.Data.DataProvider
{
    public class UsuarioDataProvider : BaseDataProvider<Usuario>
    {
        /// <summary>
        /// Builds a Usuario from one TBL_USUARIO row. The five columns in the initializer are read
        /// unconditionally, so USUARIOID must be a non-null integer, while a null text column
        /// becomes an empty string through DBNull.ToString. The nullable columns below are only set
        /// when present, leaving the Usuario defaults otherwise.
        /// </summary>
        public override Usuario Get(DataRow row)
        {
            Usuario usuario = new Usuario()
            {
                Id = (int)row["USUARIOID"],
                NombreDeUsuario = row["NOMBREDEUSUARIO"].ToString(),
                Contrasena = row["CONTRASENA"].ToString(),
                PasswordHash = row["PASSWORDHASH"].ToString(),
                PasswordSalt = row["PASSWORDSALT"].ToString()
            };

            if (!Convert.IsDBNull(row["USUARIOTIPOID"]))
            {
                // The numeric id is turned into text and parsed back into the enum, so a row with
                // USUARIOTIPOID 2 yields (UsuarioTipo)2; Enum.Parse accepts a numeric string even
                // when no member has that value.
                usuario.UsuarioTipo = (UsuarioTipo)Enum.Parse(typeof(UsuarioTipo), row["USUARIOTIPOID"].ToString());
            }
            if (!Convert.IsDBNull(row["STATUS"]))
            {
                usuario.Status = (int)Convert.ToInt16(row["STATUS"]);
            }
            // A null or unconvertible creation date throws inside Convert.ToDateTime and falls
            // back to Functions.DefaultDate instead of failing the whole row.
            try
            {
                usuario.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                usuario.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }
            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                // The unboxing cast to short requires ISDELETED to come back as a SMALLINT; any
                // other column type throws InvalidCastException.
                usuario.IsDeleted = (int)(short)row["ISDELETED"];
            }
            return usuario;
        }
        /// <summary>
        /// Returns a freshly constructed Usuario, not null, when no live row has this id, so
        /// callers cannot test for null to detect a miss.
        /// </summary>
        public override Usuario Get(int id)
        {
            string sql = string.Format("SELECT FIRST 1 * FROM TBL_USUARIO WHERE USUARIOID = {0} AND ISDELETED = 0;", id);
            DataSet ds = GetDataSet(sql);
            Usuario usuario = new Usuario();

            if (ds.Tables[0].Rows.Count > 0)
            {
                usuario = Get(ds.Tables[0].Rows[0]);
            }
            return usuario;
        }
        /// <summary>
        /// Returns every non-deleted user; an empty table gives an empty list, never null.
        /// </summary>
        public override IList<Usuario> Get()
        {
            DataSet ds = GetDataSet("SELECT * FROM TBL_USUARIO WHERE ISDELETED = 0;");
            List<Usuario> usuarios = new List<Usuario>();

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    Usuario usuario = Get(r);
                    usuarios.Add(usuario);
                }
            }
            return usuarios;
        }
        /// <summary>
        /// Updates every column of an existing user in one transaction. An Id of 0 marks a user
        /// that was never added, and it is returned untouched without opening a connection.
        /// </summary>
        public override Usuario Save(Usuario usuario)
        {
            if (usuario.Id == 0)
            {
                return usuario;
            }
            string sql = @"UPDATE    TBL_USUARIO 	  
                SET 	    NOMBREDEUSUARIO = @NOMBREDEUSUARIO,
                            CONTRASENA = @CONTRASENA,
                            USUARIOTIPOID = {0},
                            STATUS = {1},                            
                            ISDELETED = {2},
                            PASSWORDHASH = @PASSWORDHASH,
                            PASSWORDSALT = @PASSWORDSALT
                WHERE       USUARIOID = {3};";
            // Name and password are stored in the form RemoveSpecialCharacters returns;
            // Get(string) applies the same function to the name it searches for, so lookups match
            // the stored form.
            string nombre = Functions.RemoveSpecialCharacters(usuario.NombreDeUsuario);
            string contrasena = Functions.RemoveSpecialCharacters(usuario.Contrasena);

            // Only the numeric values are formatted into the SQL text; the strings go through the
            // @ parameters added below.
            sql = string.Format(sql, (int)usuario.UsuarioTipo, usuario.Status, usuario.IsDeleted, usuario.Id);

            CvSecurity cvSecurity = new CvSecurity();
            
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);
            FbTransaction transaction = cvSecurity.Connection.BeginTransaction();
            FbCommand command = new FbCommand(sql, cvSecurity.Connection, transaction) { CommandType = CommandType.Text };
            command.Parameters.AddWithValue("@NOMBREDEUSUARIO", nombre ?? string.Empty);
            command.Parameters.AddWithValue("@CONTRASENA", contrasena ?? string.Empty);
            command.Parameters.AddWithValue("@PASSWORDHASH", usuario.PasswordHash ?? string.Empty);
            command.Parameters.AddWithValue("@PASSWORDSALT", usuario.PasswordSalt ?? string.Empty);

            try
            {
                command.ExecuteNonQuery();
                transaction.Commit();
                transaction.Dispose();

                // The resource name sync runs after the user update has committed, so a failure
                // here reaches the caller while the user row stays changed; the finally still
                // disconnects.
                ResourceDataProvider resourceDataProvider = new ResourceDataProvider();
                Resource resource = resourceDataProvider.GetByUsuarioId(usuario.Id);
                if (resource != null)
                {
                    resource.ResourceName = nombre;
                    resourceDataProvider.Save(resource);
                }                
            }
            finally
            {
                cvSecurity.Disconnect();
            }
            return usuario;
        }
        /// <summary>
        /// Soft delete: flags the passed object itself, saves it, then removes the user's linked
        /// Resource if one exists. With an Id of 0 Save writes nothing, yet the resource lookup and
        /// removal still run.
        /// </summary>
        public override void Remove(Usuario usuario)
        {
            usuario.IsDeleted = 1;
            Save(usuario);

            ResourceDataProvider resourceDataProvider = new ResourceDataProvider();
            Resource resource = resourceDataProvider.GetByUsuarioId(usuario.Id);
            if (resource != null)
            {
                resourceDataProvider.Remove(resource);
            }
        }
        public override Usuario Add(Usuario usuario)
        {
            CvSecurity cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            // Draws the next id from the TBL_USUARIO_ID_GEN generator outside any transaction, so
            // the value is consumed even if the insert below fails.
            string sql = "SELECT GEN_ID(TBL_USUARIO_ID_GEN,1) AS ID FROM rdb$database; ";
            FbCommand command = new FbCommand(sql, cvSecurity.Connection);
            command.CommandType = CommandType.Text;
            
            try
            {
                FbDataReader reader = command.ExecuteReader();
                // If the generator query returns no row, nothing is inserted and the Usuario comes
                // back unchanged.
                if (reader.Read())
                {
                    int id = Convert.ToInt32(reader["ID"]);
                    // The reader must be closed before another command runs on the same
                    // connection.
                    reader.Close();
                    // Only id, name, hash and type are inserted; CONTRASENA, PASSWORDSALT, STATUS
                    // and the other columns are left to the table and can be written later through
                    // Save.
                    sql = @"INSERT INTO TBL_USUARIO (USUARIOID, NOMBREDEUSUARIO, PASSWORDHASH, USUARIOTIPOID) 
                                        VALUES ({0}, @NOMBREDEUSUARIO, @PASSWORDHASH, {1});";
                    string nombre = Functions.RemoveSpecialCharacters(usuario.NombreDeUsuario);
                    // Here the hash passes through RemoveSpecialCharacters, while Save writes
                    // PasswordHash as given.
                    string passwordHash = Functions.RemoveSpecialCharacters(usuario.PasswordHash);

                    sql = string.Format(sql, id, (int)usuario.UsuarioTipo);

                    FbTransaction transaction = cvSecurity.Connection.BeginTransaction();
                    command = new FbCommand(sql, cvSecurity.Connection, transaction) { CommandType = CommandType.Text };
                    command.Parameters.AddWithValue("@NOMBREDEUSUARIO", nombre ?? string.Empty);
                    command.Parameters.AddWithValue("@PASSWORDHASH", passwordHash ?? string.Empty);

                    command.ExecuteNonQuery();
                    transaction.Commit();
                    transaction.Dispose();

                    // The id is set on the object only after the commit, so if the insert throws
                    // the caller's Usuario keeps its old Id.
                    usuario.Id = id;

                    // siempre agregar el resource de 'USER DEPENDIENTE'
                    Resource resource = new Resource
                    {
                        UsuarioId = usuario.Id
                    };

                    // Every new user gets a Resource carrying only its UsuarioId, added after the
                    // user insert has committed through the shared ResourceDataProvider instance.
                    ResourceDataProvider resourceDataProvider = GenericSingleton<ResourceDataProvider>.GetInstance();
                    resourceDataProvider.Add(resource);
                }
            }
            finally
            {
                cvSecurity.Disconnect();
            }

            return usuario;
        }
        /// <summary>
        /// Loads all non-deleted users and filters by type in memory; the cast holds because Get()
        /// builds a List&lt;Usuario&gt;.
        /// </summary>
        public IList<Usuario> Get(UsuarioTipo usuarioTipo)
        {
            return ((List<Usuario>)Get()).FindAll(u => u.UsuarioTipo == usuarioTipo);
        }    
        /// <summary>
        /// Finds a live user by name with its own parameterized query instead of the base
        /// GetDataSet, and maps the row after disconnecting because the filled DataSet holds the
        /// data offline. A miss returns a new Usuario rather than null.
        /// </summary>
        public Usuario Get(string nombreDeUsuario)
        {            
            nombreDeUsuario = Functions.RemoveSpecialCharacters(nombreDeUsuario);
            string sql = "SELECT FIRST 1 * FROM TBL_USUARIO WHERE NOMBREDEUSUARIO = @NOMBREDEUSUARIO AND ISDELETED = 0;";
            DataSet ds = new DataSet();
            CvSecurity cvSecurity = new CvSecurity();

            try
            {
                cvSecurity.Connect(CvSecurity.Database.MiConsultorio);
                FbCommand command = new FbCommand(sql, cvSecurity.Connection) { CommandType = CommandType.Text };
                command.Parameters.AddWithValue("@NOMBREDEUSUARIO", nombreDeUsuario ?? string.Empty);
                FbDataAdapter fbDataAdp = new FbDataAdapter(command) { SelectCommand = command };
                fbDataAdp.Fill(ds);
            }
            finally
            {
                cvSecurity.Disconnect();
            }
            Usuario usuario = new Usuario();

            if (ds.Tables[0].Rows.Count > 0)
            {
                usuario = Get(ds.Tables[0].Rows[0]);
            }
            return usuario;
        }

        public bool UsuarioHasAccessToMedicosExpedientes(int usuarioId, int medicoId)
        {
            CvSecurity cv = new CvSecurity();

            bool result;

            cv.Connect(CvSecurity.Database.MiConsultorio);
            FbCommand command = new FbCommand("SP_MEDICO_ACCESO_SEL", cv.Connection) { CommandType = CommandType.StoredProcedure };

            FbParameter fbParameter1 = new FbParameter
            {
                ParameterName = "@USUARIOID",
                FbDbType = FbDbType.Integer,
                Value = usuarioId,
                Direction = ParameterDirection.Input
            };

            FbParameter fbParameter2 = new FbParameter
            {
                ParameterName = "@MEDICOID",
                FbDbType = FbDbType.Integer,
                Value = medicoId,
                Direction = ParameterDirection.Input
            };

            FbParameter fbParameter3 = new FbParameter
            {
                ParameterName = "@HASACCESS",
                FbDbType = FbDbType.Integer,
                Direction = ParameterDirection.Output
            };

            command.Parameters.Add(fbParameter1);
            command.Parameters.Add(fbParameter2);
            command.Parameters.Add(fbParameter3);

            try
            {
                command.ExecuteNonQuery();

                result = (Convert.ToInt32(fbParameter3.Value) == 1);
            }
            catch (Exception)
            {
                result = false;
            }
            finally
            {
                cv.Disconnect();
            }
            return result;
        }
        /// <summary>
        /// Grants access through SP_MEDICO_ACCESO_INS inside a transaction. There is no catch, so
        /// any error reaches the caller after the connection is closed.
        /// </summary>
        public void AddUsuarioAcceso(int usuarioId, int medicoId)
        {            
            CvSecurity cv = new CvSecurity();
            cv.Connect(CvSecurity.Database.MiConsultorio);

            FbTransaction transaction = cv.Connection.BeginTransaction();
            FbCommand command = new FbCommand("SP_MEDICO_ACCESO_INS", cv.Connection, transaction) { CommandType = CommandType.StoredProcedure };

            FbParameter fbParameter1 = new FbParameter
            {
                ParameterName = "@USUARIOID",
                FbDbType = FbDbType.Integer,
                Value = usuarioId,
                Direction = ParameterDirection.Input
            };
                                       
            FbParameter fbParameter2 = new FbParameter
            {
                ParameterName = "@MEDICOID",
                FbDbType = FbDbType.Integer,
                Value = medicoId,
                Direction = ParameterDirection.Input
            };

            command.Parameters.Add(fbParameter1);
            command.Parameters.Add(fbParameter2);


            try
            {
                command.ExecuteNonQuery();
                transaction.Commit();
                transaction.Dispose();                
            }
            finally
            {
                cv.Disconnect();
            }
        }
        /// <summary>
        /// Revokes access through SP_MEDICO_ACCESO_DEL; returns true after the commit and false
        /// when executing or committing throws. Connect and BeginTransaction sit outside the try,
        /// so their failures still throw.
        /// </summary>
        public bool DeleteUsuarioAcceso(int usuarioId, int medicoId)
        {
            CvSecurity cv = new CvSecurity();
            cv.Connect(CvSecurity.Database.MiConsultorio);
            
            FbTransaction transaction = cv.Connection.BeginTransaction();
            FbCommand command = new FbCommand("SP_MEDICO_ACCESO_DEL", cv.Connection, transaction) { CommandType = CommandType.StoredProcedure };

            FbParameter fbParameter1 = new FbParameter
            {
                ParameterName = "@USUARIOID",
                FbDbType = FbDbType.Integer,
                Value = usuarioId,
                Direction = ParameterDirection.Input
            };

            FbParameter fbParameter2 = new FbParameter
            {
                ParameterName = "@MEDICOID",
                FbDbType = FbDbType.Integer,
                Value = medicoId,
                Direction = ParameterDirection.Input
            };

            command.Parameters.Add(fbParameter1);
            command.Parameters.Add(fbParameter2);

            try
            {
                command.ExecuteNonQuery();
                transaction.Commit();
                transaction.Dispose();
                return true;
            }
            catch (Exception) {
                return false;
            }
            finally {
                cv.Disconnect();
            }

        }

        /// <summary>
        /// Returns the live user types as a raw DataSet with USUARIOTIPOID and DESCRIPCION columns,
        /// read inside a transaction that is committed once the adapter has filled it.
        /// </summary>
        public DataSet GetUserTipoList()
        {
            DataSet ds = new DataSet();
            CvSecurity cvSecurity = new CvSecurity();

            try
            {
                cvSecurity.Connect(CvSecurity.Database.MiConsultorio);                
                string sql = "SELECT USUARIOTIPOID,DESCRIPCION FROM TBL_USUARIO_TIPO WHERE ISDELETED = 0;";
                FbTransaction transaction = cvSecurity.Connection.BeginTransaction();
                FbCommand command = new FbCommand(sql, cvSecurity.Connection, transaction) { CommandType = CommandType.Text };
                FbDataAdapter fbDataAdp = new FbDataAdapter(command) { SelectCommand = command };
                fbDataAdp.Fill(ds);
                transaction.Commit();
                                            
            }
            finally
            {
                cvSecurity.Disconnect();     
            }

            return ds;
        }
    }
}
