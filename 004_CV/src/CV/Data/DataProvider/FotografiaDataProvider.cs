/*
 * Stores photo records in TBL_FOTOGRAFIA and keeps a copy of each image in the application's photo
 * folder. Add takes the extension from NombreOriginal, gets a stored file name from Functions,
 * inserts through SP_FOTO_INS, which returns the new id, and then copies the source file under
 * that name. Save rewrites the row by id, and Remove soft-deletes through Save and then deletes
 * the stored file. Reads go through GetDataSet and Get(DataRow) and skip deleted rows. A
 * ConsultaId of 0 means no consult and is written as NULL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using CV.Core.Entities;
using FirebirdSql.Data.FirebirdClient;

namespace CV.Data.DataProvider {
    public class FotografiaDataProvider : BaseDataProvider<Fotografia> {
        /// <summary>
        /// The direct (int) casts need FOTOGRAFIAID and PACIENTEID to be non-null integers; only
        /// CONSULTAID is checked for NULL.
        /// </summary>
        public override Fotografia Get(DataRow row) {
            var foto =  new Fotografia {
                Id = (int)row["FOTOGRAFIAID"],
                PacienteId = (int)row["PACIENTEID"],
                Nombre = row["NOMBRE"].ToString(),
                Archivo = row["ARCHIVO"].ToString(),
                Extension = row["EXTENSION"].ToString(),
                NombreOriginal = row["NOMBREORIGINAL"].ToString(),
                Notas = row["NOTAS"].ToString()
            };

            if (!Convert.IsDBNull(row["CONSULTAID"])) {
                // A NULL CONSULTAID leaves ConsultaId as the new entity set it, and Save and Add
                // treat 0 as no consult.
                foto.ConsultaId = (int)row["CONSULTAID"];
            }

            try {
                // Convert.ToDateTime throws on DBNull, so a missing creation date becomes the
                // parsed Functions.DefaultDate.
                foto.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            } catch {
                foto.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            if (!Convert.IsDBNull(row["ISDELETED"])) {
                // The cast needs ISDELETED to arrive as a 16-bit integer.
                foto.IsDeleted = (short)row["ISDELETED"];
            }

            return foto;
        }

        /// <summary>
        /// Returns a freshly constructed Fotografia rather than null when no non-deleted row
        /// matches.
        /// </summary>
        public override Fotografia Get(int id) {
            var query = string.Format("SELECT FIRST 1 * FROM TBL_FOTOGRAFIA WHERE FOTOGRAFIAID = {0} AND ISDELETED = 0;", id);
            var ds = this.GetDataSet(query);
            var entity = new Fotografia();
            if (ds.Tables[0].Rows.Count > 0) {
                entity = Get(ds.Tables[0].Rows[0]);
            }

            return entity;
        }

        /// <summary>
        /// Returns every non-deleted photo, or an empty list.
        /// </summary>
        public override IList<Fotografia> Get() {
            var ds = this.GetDataSet("SELECT * FROM TBL_FOTOGRAFIA WHERE ISDELETED = 0;");
            var lista = new List<Fotografia>();
            if (ds.Tables[0].Rows.Count > 0) {
                foreach (DataRow row in ds.Tables[0].Rows) {
                    var paciente = this.Get(row);
                    lista.Add(paciente);
                }
            }

            return lista;
        }

        /// <summary>
        /// An entity with Id 0 comes back unchanged without touching the database. The ids and
        /// IsDeleted are formatted into the SQL, while text fields go as parameters after
        /// RemoveSpecialCharacters.
        /// </summary>
        public override Fotografia Save(Fotografia fotografia) {
            if (fotografia.Id == 0) {
                return fotografia;
            }

            // The {n} placeholders are filled by string.Format, which leaves the @NAME markers
            // alone for the Firebird parameters added below.
            var query = @"UPDATE   TBL_FOTOGRAFIA 
                            SET     PACIENTEID    = {0}
                            ,       CONSULTAID    = {1}
                            ,       NOMBRE        = @NOMBRE
                            ,       ARCHIVO       = @ARCHIVO
                            ,       EXTENSION     = @EXTENSION
                            ,       NOMBREORIGINAL= @NOMBREORIGINAL
                            ,       NOTAS         = @NOTAS
                            ,       ISDELETED     = '{2}'
                        WHERE       FOTOGRAFIAID = {3};";

                var nombre = Functions.RemoveSpecialCharacters(fotografia.Nombre);
                var archivo = Functions.RemoveSpecialCharacters(fotografia.Archivo);
                var extension = Functions.RemoveSpecialCharacters(fotografia.Extension);
                var nombreOriginal = Functions.RemoveSpecialCharacters(fotografia.NombreOriginal);
                var notas = Functions.RemoveSpecialCharacters(fotografia.Notas);

            // For example, PacienteId 7, ConsultaId 0, IsDeleted 0 and Id 12 give PACIENTEID = 7,
            // CONSULTAID = NULL, ISDELETED = '0' and WHERE FOTOGRAFIAID = 12.
            var sql = string.Format(query, new object[] {
                fotografia.PacienteId, fotografia.ConsultaId == 0 ? (object)"NULL" : fotografia.ConsultaId, fotografia.IsDeleted, fotografia.Id
            });

            var sec = new CvSecurity();
            sec.Connect(CvSecurity.Database.MiConsultorio);
            var transaction = sec.Connection.BeginTransaction();
            var cmd = new FbCommand(sql, sec.Connection, transaction) { CommandType = CommandType.Text };
            cmd.Parameters.AddWithValue("@NOMBRE", nombre ?? string.Empty);
            cmd.Parameters.AddWithValue("@ARCHIVO", archivo ?? string.Empty);
            cmd.Parameters.AddWithValue("@EXTENSION", extension ?? string.Empty);
            cmd.Parameters.AddWithValue("@NOMBREORIGINAL", nombreOriginal ?? string.Empty);
            cmd.Parameters.AddWithValue("@NOTAS", notas ?? string.Empty);
            // Commit is skipped if the update throws, but the finally block still disconnects.
            try {
                cmd.ExecuteNonQuery();
                transaction.Commit();
                transaction.Dispose();
            }
            finally {
                sec.Disconnect();
            }

            return fotografia;
        }

        /// <summary>
        /// The row is marked deleted before the file is removed. File removal runs even when Save
        /// returns early for Id 0.
        /// </summary>
        public override void Remove(Fotografia fotografia) {
            fotografia.IsDeleted = 1;
            Save(fotografia);
            RemoveFotografiaFile(fotografia);
        }

        public override Fotografia Add(Fotografia fotografia) {
            var fi = new FileInfo(fotografia.NombreOriginal);
            fotografia.Extension = fi.Extension;
            fotografia.Archivo = Functions.FotoGenerateFileName(fotografia.PacienteId, fotografia.Extension);

            var sec = new CvSecurity();
            sec.Connect(CvSecurity.Database.MiConsultorio);
            var transaction = sec.Connection.BeginTransaction();
            var fCmd = new FbCommand("SP_FOTO_INS", sec.Connection) {
                CommandType = CommandType.StoredProcedure,
                Transaction =transaction
            };

            var pPacienteId = new FbParameter {
                ParameterName = "@PACIENTEID",
                FbDbType = FbDbType.Integer,
                Value = fotografia.PacienteId,
                Direction = ParameterDirection.Input
            };
            var pConsultaId = new FbParameter {
                ParameterName = "@CONSULTAID",
                FbDbType = FbDbType.Integer,
                Value = fotografia.ConsultaId == 0 ? DBNull.Value : (object)fotografia.ConsultaId,
                Direction = ParameterDirection.Input
            };
            var pNombre = new FbParameter {
                ParameterName = "@NOMBRE",
                FbDbType = FbDbType.VarChar,
                Size = 100,
                Value = fotografia.Nombre ?? string.Empty,
                Direction = ParameterDirection.Input
            };
            var pArchivo = new FbParameter {
                ParameterName = "@ARCHIVO",
                FbDbType = FbDbType.VarChar,
                Size = 255,
                Value = fotografia.Archivo,
                Direction = ParameterDirection.Input
            };
            var pExtension = new FbParameter {
                ParameterName = "@EXTENSION",
                FbDbType = FbDbType.VarChar,
                Size = 5,
                Value = fotografia.Extension,
                Direction = ParameterDirection.Input
            };
            var pNombreOriginal = new FbParameter {
                ParameterName = "@NOMBREORIGINAL",
                FbDbType = FbDbType.VarChar,
                Size = 255,
                Value = fotografia.NombreOriginal,
                Direction = ParameterDirection.Input
            };
            // Output parameter through which SP_FOTO_INS returns the new row's id.
            var pFotograficaId = new FbParameter {
                ParameterName = "@FOTOGRAFIAID",
                FbDbType = FbDbType.Integer,
                Direction = ParameterDirection.Output
            };

            fCmd.Parameters.Add(pPacienteId);
            fCmd.Parameters.Add(pConsultaId);
            fCmd.Parameters.Add(pNombre);
            fCmd.Parameters.Add(pArchivo);
            fCmd.Parameters.Add(pExtension);
            fCmd.Parameters.Add(pNombreOriginal);
            fCmd.Parameters.Add(pFotograficaId);

            try {
                fCmd.ExecuteNonQuery();
                transaction.Commit();
                transaction.Dispose();
                // The id is read after the commit, and the file copy follows. If the copy throws,
                // the row stays inserted and the connection is still closed by the finally block.
                fotografia.Id = (int)pFotograficaId.Value;

                SaveFotografiaFile(fotografia);
            }
            finally {
                sec.Disconnect();
            }
            return fotografia;
        }

        /// <summary>
        /// The stored file is found as the photo folder path joined to Archivo.
        /// </summary>
        private void RemoveFotografiaFile(Fotografia fotografia) {
            var dp = this.GetFotografiaDestinationPath();
            var archivo = fotografia.Archivo;
            var destino = dp + archivo;
            if ((string.IsNullOrEmpty(destino))) {
                return;
            }

            // A path containing Foto_NotFound is never deleted.
            if (destino.IndexOf("Foto_NotFound") != -1) {
                return;
            }

            if (File.Exists(destino)) {
                File.Delete(destino);
            }
        }

        /// <summary>
        /// Joins the application path and Functions.ConstFotografiaFolder by plain concatenation,
        /// with no separator added.
        /// </summary>
        private string GetFotografiaDestinationPath() {
            var fdir = Functions.ConstFotografiaFolder;
            var sec = new CvSecurity();
            return sec.GetApplicationPath() + fdir;
        }

        /// <summary>
        /// Copies the file at NombreOriginal over any file already at the destination. If the
        /// source does not exist, nothing is copied and no error is raised.
        /// </summary>
        private void SaveFotografiaFile(Fotografia fotografia) {
            var dp = this.GetFotografiaDestinationPath();
            var archivo = fotografia.Archivo;
            var destino = dp + archivo;

            var origen = fotografia.NombreOriginal;
            if (File.Exists(origen)) {
                File.Copy(origen, destino, true);
            }
        }

        /// <summary>
        /// Returns every non-deleted photo of the consult, or an empty list.
        /// </summary>
        public IList<Fotografia> GetByConsultaId(int id) {
            var query = string.Format("SELECT * FROM TBL_FOTOGRAFIA WHERE CONSULTAID = {0} AND ISDELETED = 0;", id);
            var ds = this.GetDataSet(query);
            var lista = new List<Fotografia>();
            if (ds.Tables[0].Rows.Count > 0) {
                foreach (DataRow row in ds.Tables[0].Rows) {
                    var paciente = this.Get(row);
                    lista.Add(paciente);
                }
            }

            return lista;
        }
    }
}
