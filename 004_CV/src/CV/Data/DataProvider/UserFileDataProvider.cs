/*
 * Reads and writes the files attached to a patient's expediente (TBL_USER_FILE). Add copies the
 * chosen file (NombreOriginal) into the patients' files folder under the application path, under
 * a generated name kept in Archivo; GetFile gives the full path of that stored copy. Remove marks
 * the row deleted and deletes the stored copy, as FotografiaDataProvider does for photos.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using CV.Core.Entities;
using FirebirdSql.Data.FirebirdClient;

namespace CV.Data.DataProvider
{
    /// <summary>
    /// Reads go through BaseDataProvider's GetDataSet, and writes open their own CvSecurity
    /// connection. Every read query filters on ISDELETED = 0, so a row that Remove marks deleted is
    /// no longer returned by Get, Get(int), GetByPacienteId or GetFile.
    /// </summary>
    public class UserFileDataProvider : BaseDataProvider<UserFile>
    {
        /// <summary>
        /// The (int) casts need USERFILEID and PACIENTEID to arrive as non-null Int32 values, while
        /// the text columns go through ToString, which turns a DBNull into an empty string.
        /// </summary>
        public override UserFile Get(DataRow row)
        {
            var userFile = new UserFile
            {
                Id = (int)row["USERFILEID"],
                PacienteId = (int)row["PACIENTEID"],
                Nombre = row["NOMBRE"].ToString(),
                Archivo = row["ARCHIVO"].ToString(),
                Extension = row["EXTENSION"].ToString(),
                NombreOriginal = row["NOMBREORIGINAL"].ToString(),
                Notas = row["NOTAS"].ToString()
            };

            // When CONSULTAID is NULL, ConsultaId is left unset; Save and Add write a ConsultaId
            // of 0 back as NULL, so the two directions match.
            if (!Convert.IsDBNull(row["CONSULTAID"]))
            {
                userFile.ConsultaId = (int)row["CONSULTAID"];
            }

            // Convert.ToDateTime throws on DBNull or on an unconvertible value, and any such
            // failure falls back to Functions.DefaultDate instead of failing the whole row.
            try
            {
                userFile.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                userFile.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                userFile.IsDeleted = (short)row["ISDELETED"];
            }

            return userFile;
        }

        /// <summary>
        /// An unknown id, or one whose row is marked deleted, gives a new UserFile whose Id is 0
        /// rather than null; GetFile tests for that Id.
        /// </summary>
        public override UserFile Get(int id)
        {
            var parameters = new List<FbParameter> { new FbParameter("@USERFILEID", id) };
            var dataSet = GetDataSet("SELECT FIRST 1 * FROM TBL_USER_FILE WHERE USERFILEID = @USERFILEID AND ISDELETED = 0;", parameters);

            var userFile = new UserFile();
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                userFile = Get(dataSet.Tables[0].Rows[0]);
            }

            return userFile;
        }

        public override IList<UserFile> Get()
        {
            var dataSet = GetDataSet("SELECT * FROM TBL_USER_FILE WHERE ISDELETED = 0;");
            var userFiles = new List<UserFile>();

            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                userFiles.Add(Get(row));
            }

            return userFiles;
        }

        /// <summary>
        /// This method only updates: an entity with Id 0 comes back unchanged and nothing is
        /// written, so a new file has to go through Add. Every column is overwritten from the
        /// entity, ISDELETED included, which is how Remove marks a row deleted.
        /// </summary>
        public override UserFile Save(UserFile userFile)
        {
            if (userFile.Id == 0)
            {
                return userFile;
            }

            const string sql = @"UPDATE    TBL_USER_FILE
                 SET        PACIENTEID      = @PACIENTEID,
                            CONSULTAID      = @CONSULTAID,
                            NOMBRE          = @NOMBRE,
                            ARCHIVO         = @ARCHIVO,
                            EXTENSION       = @EXTENSION,
                            NOMBREORIGINAL  = @NOMBREORIGINAL,
                            NOTAS           = @NOTAS,
                            ISDELETED       = @ISDELETED
                WHERE       USERFILEID      = @USERFILEID;";

            var cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);
            var transaction = cvSecurity.Connection.BeginTransaction();
            var command = new FbCommand(sql, cvSecurity.Connection, transaction) { CommandType = CommandType.Text };
            command.Parameters.AddWithValue("@PACIENTEID", userFile.PacienteId);
            command.Parameters.AddWithValue("@CONSULTAID", userFile.ConsultaId == 0 ? DBNull.Value : (object)userFile.ConsultaId);
            // Null strings are stored as empty strings, so reading the row back gives "" where the
            // entity had null.
            command.Parameters.AddWithValue("@NOMBRE", userFile.Nombre ?? string.Empty);
            command.Parameters.AddWithValue("@ARCHIVO", userFile.Archivo ?? string.Empty);
            command.Parameters.AddWithValue("@EXTENSION", userFile.Extension ?? string.Empty);
            command.Parameters.AddWithValue("@NOMBREORIGINAL", userFile.NombreOriginal ?? string.Empty);
            command.Parameters.AddWithValue("@NOTAS", userFile.Notas ?? string.Empty);
            command.Parameters.AddWithValue("@ISDELETED", userFile.IsDeleted);
            command.Parameters.AddWithValue("@USERFILEID", userFile.Id);

            // Disconnect sits in finally, so the connection is closed even when the UPDATE or
            // Commit throws.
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

            return userFile;
        }

        /// <summary>
        /// The stored copy is deleted from disk before the row is updated with IsDeleted = 1.
        /// Afterwards GetFile returns "" for this id, and the list queries skip the row.
        /// </summary>
        public override void Remove(UserFile userFile)
        {
            userFile.IsDeleted = 1;
            RemoveUserFile(userFile);
            Save(userFile);
        }

        /// <summary>
        /// Inserts the row and stores a copy of the file named by NombreOriginal. Extension and
        /// Archivo are filled here from that name.
        /// </summary>
        public override UserFile Add(UserFile userFile)
        {
            // FileInfo throws on a null or empty NombreOriginal and does not need the file to
            // exist. For C:\docs\rx.pdf it gives Extension ".pdf", with the dot, and Name
            // "rx.pdf", which goes with PacienteId into the stored name.
            var fileInfo = new FileInfo(userFile.NombreOriginal);
            userFile.Extension = fileInfo.Extension;
            userFile.Archivo = Functions.UserFileGenerateFileName(userFile.PacienteId, fileInfo.Name);

            var cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            // The id is taken from the TBL_USER_FILE_ID_GEN generator in a separate statement,
            // outside the insert's transaction, and is then written explicitly into USERFILEID.
            var command = new FbCommand("SELECT GEN_ID(TBL_USER_FILE_ID_GEN,1) AS ID FROM rdb$database; ", cvSecurity.Connection)
            {
                CommandType = CommandType.Text
            };

            try
            {
                var reader = command.ExecuteReader();
                // If the generator query returns no row, nothing is inserted or copied, and the
                // entity comes back with Id 0.
                if (reader.Read())
                {
                    var id = Convert.ToInt32(reader["ID"]);
                    reader.Close();

                    // FECHADECREACION and ISDELETED are not in the column list, so their values
                    // come from the table; ISDELETED must end up 0 for the queries here to find
                    // the row.
                    const string sql = @"INSERT INTO TBL_USER_FILE (USERFILEID, PACIENTEID, CONSULTAID, NOMBRE, ARCHIVO, EXTENSION, NOMBREORIGINAL, NOTAS)
                                        VALUES (@USERFILEID, @PACIENTEID, @CONSULTAID, @NOMBRE, @ARCHIVO, @EXTENSION, @NOMBREORIGINAL, @NOTAS);";

                    var transaction = cvSecurity.Connection.BeginTransaction();
                    command = new FbCommand(sql, cvSecurity.Connection, transaction) { CommandType = CommandType.Text };
                    command.Parameters.AddWithValue("@USERFILEID", id);
                    command.Parameters.AddWithValue("@PACIENTEID", userFile.PacienteId);
                    command.Parameters.AddWithValue("@CONSULTAID", userFile.ConsultaId == 0 ? DBNull.Value : (object)userFile.ConsultaId);
                    command.Parameters.AddWithValue("@NOMBRE", userFile.Nombre ?? string.Empty);
                    command.Parameters.AddWithValue("@ARCHIVO", userFile.Archivo);
                    command.Parameters.AddWithValue("@EXTENSION", userFile.Extension ?? string.Empty);
                    command.Parameters.AddWithValue("@NOMBREORIGINAL", userFile.NombreOriginal ?? string.Empty);
                    command.Parameters.AddWithValue("@NOTAS", userFile.Notas ?? string.Empty);

                    command.ExecuteNonQuery();
                    transaction.Commit();
                    transaction.Dispose();

                    // Id is assigned only after Commit.
                    userFile.Id = id;

                    // The copy runs only after the row is committed. If NombreOriginal does not
                    // exist on disk, the row stays without a stored copy, yet GetFile still
                    // returns the path where that copy would be.
                    SaveUserFile(userFile);
                }
            }
            finally
            {
                cvSecurity.Disconnect();
            }

            return userFile;
        }

        /// <summary>
        /// Full path of the stored copy of the file, or an empty string when the id is unknown.
        /// </summary>
        public string GetFile(int id)
        {
            var userFile = Get(id);
            if (userFile.Id == 0 || string.IsNullOrEmpty(userFile.Archivo))
            {
                return string.Empty;
            }

            // The parts are joined by plain concatenation, so the folder path must end with a
            // directory separator for Archivo to land inside that folder.
            return GetUserFileDestinationPath() + userFile.Archivo;
        }

        public IList<UserFile> GetByPacienteId(int pacienteId)
        {
            var parameters = new List<FbParameter> { new FbParameter("@PACIENTEID", pacienteId) };
            // Rows come in ascending FECHADECREACION order, oldest first.
            var dataSet = GetDataSet("SELECT * FROM TBL_USER_FILE WHERE PACIENTEID = @PACIENTEID AND ISDELETED = 0 ORDER BY FECHADECREACION;", parameters);
            var userFiles = new List<UserFile>();

            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                userFiles.Add(Get(row));
            }

            return userFiles;
        }

        /// <summary>
        /// The path is built afresh on each call from the application path and
        /// Functions.ConstUserFileFolder; no database connection is opened.
        /// </summary>
        private string GetUserFileDestinationPath()
        {
            var security = new CvSecurity();
            return security.GetApplicationPath() + Functions.ConstUserFileFolder;
        }

        private void SaveUserFile(UserFile userFile)
        {
            var destinationPath = GetUserFileDestinationPath();
            if (!Directory.Exists(destinationPath))
            {
                Directory.CreateDirectory(destinationPath);
            }

            var origen = userFile.NombreOriginal;
            if (File.Exists(origen))
            {
                // Overwrite is true, so an existing file with the same generated name is replaced.
                File.Copy(origen, destinationPath + userFile.Archivo, true);
            }
        }

        private void RemoveUserFile(UserFile userFile)
        {
            // With no stored name there is nothing to delete, and Remove still goes on to mark the
            // row deleted.
            if (string.IsNullOrEmpty(userFile.Archivo))
            {
                return;
            }

            var destino = GetUserFileDestinationPath() + userFile.Archivo;
            if (File.Exists(destino))
            {
                File.Delete(destino);
            }
        }
    }
}
