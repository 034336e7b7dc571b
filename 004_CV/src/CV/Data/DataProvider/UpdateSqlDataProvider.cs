/*
 * Applies numbered SQL update scripts and their follow-up data loads to the Firebird database, and
 * tracks progress through a version value stored in TBL_CONFIG_CV. ProcessUpdateNoInterface drives
 * the flow. It reads the current version, then for each .sql file in the Updates/Sql folder it
 * creates the procedure stubs the version needs, decrypts the script and runs it as a batch, runs
 * version-specific post steps such as catalogue imports or ledger migration, and writes the new
 * version back. Scripts older than the current version are only moved to the Processed subfolder.
 * File paths are built by appending names to UpdatePath, which ends with a slash.
 */
using CV.Core.Entities;
using CV.Data.Classes;
using CV.Data.Extensions;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using CV.Core.Enums;

namespace CV.Data.DataProvider
{
    /// <summary>
    /// Each instance holds its own CvSecurity connection helper; ProcessUpdateNoInterface creates a
    /// fresh instance for every script it handles.
    /// </summary>
    public class UpdateSqlDataProvider
    {
        /// <summary>
        /// Connection helper used by the query methods of this instance; those that call Connect
        /// here also call Disconnect before returning or in their error path.
        /// </summary>
        private readonly CvSecurity _cvSecurity;
        /// <summary>
        /// Last value read by GetDatabaseVersion: 0 when the config row is missing, 4000 when its
        /// value is empty, otherwise the stored dotted version with the dots removed.
        /// </summary>
        public int DatabaseVersion { get; set; }

        /// <summary>
        /// Folder scanned for update files under the application's local path. Path.Combine keeps
        /// the trailing slash of "Updates/Sql/", which is why the rest of the class can build file
        /// paths as UpdatePath + name.
        /// </summary>
        public string UpdatePath
        {
            get { return Path.Combine(CvSecurity.GetApplicationPath(CvSecurity.WorkMode.Local), UpdateLocation); }
        }

        private const string UpdateLocation = "Updates/Sql/";
        /// <summary>
        /// Processed sits inside the update folder, and GetFiles does not recurse, so
        /// CheckForUpdate and ProcessUpdateNoInterface do not see files already moved there.
        /// </summary>
        private const string UpdateProcessedLocation = "Updates/Sql/Processed/";

        /// <summary>
        /// Destination used by MoveProcessedFile for scripts and data files once they are handled.
        /// </summary>
        public string UpdateProcessedPath
        {
            get
            { return Path.Combine(CvSecurity.GetApplicationPath(CvSecurity.WorkMode.Local), UpdateProcessedLocation); }
        }

        public UpdateSqlDataProvider()
        {
            _cvSecurity = new CvSecurity();
        }

        /// <summary>
        /// Obtiene el número de la versión de la base de datos en uso, tanto para la aplicación como para los evolutivos.
        /// </summary>
        /// <returns>Número con la versión de la base de datos.</returns>
        public int GetDatabaseVersion()
        {
            int version;
            // Reset first so that a missing config row leaves both DatabaseVersion and the return
            // value at 0.
            DatabaseVersion = 0;

            try
            {
                // Connect sits inside the try, so the finally block disconnects even when
                // connecting fails.
                _cvSecurity.Connect(CvSecurity.Database.MiConsultorio);
                FbConnection cn = _cvSecurity.Connection;

                using (FbCommand cmd = new FbCommand("SELECT FIRST 1 VALOR FROM TBL_CONFIG_CV WHERE CATEGORIAID = 1", cn))
                {
                    // A missing row gives null and skips the parse. A NULL VALOR comes back as
                    // DBNull, which Convert.ToString turns into an empty string, so it maps to the
                    // default 4000. The query runs twice: once for the null check and once for the
                    // value.
                    if (cmd.ExecuteScalar() != null)
                    {
                        string strVersion =
                            Convert.ToString(cmd.ExecuteScalar());
                        DatabaseVersion = strVersion != string.Empty ? Convert.ToInt32(strVersion.Replace(".", "")) : 4000;
                    }
                }
                version = DatabaseVersion;
            }
            finally
            {
                _cvSecurity.Disconnect();
            }
            return version;
        }

        /// <summary>
        /// Graba el número de la versión actual de la base de datos.
        /// </summary>
        public void SetDatabaseVersion(string dbVersion)
        {
            dbVersion = RewriteVersion(dbVersion);
            _cvSecurity.Connect(CvSecurity.Database.MiConsultorio);
            FbConnection cn = _cvSecurity.Connection;
            try
            {
                using (FbCommand cmd = new FbCommand("UPDATE TBL_CONFIG_CV SET VALOR = @valor WHERE CATEGORIAID = 1;", cn))
                {
                    cmd.Parameters.AddWithValue("@valor", dbVersion);
                    // ExecuteScalar only serves to run the UPDATE, and its result is discarded. If
                    // no row with CATEGORIAID = 1 exists, nothing is written and no error is
                    // raised.
                    cmd.ExecuteScalar();
                }
            }
            finally
            {
                _cvSecurity.Disconnect();
            }
        }

        /// <summary>
        /// Reports whether UpdatePath holds any .cv6s or .sql file at its top level; .cv6s is
        /// checked first and returns early. GetFiles throws when the folder is absent, so callers
        /// can test UpdatePathExist first.
        /// </summary>
        public bool CheckForUpdate()
        {
            string searchPattern = string.Format("*.{0}", "cv6s");
            FileInfo[] files = GetFiles(searchPattern);
            if (files.Length > 0)
            {
                return true;
            }

            searchPattern = string.Format("*.{0}", "sql");
            files = GetFiles(searchPattern);
            if (files.Length > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Searches only the top level of UpdatePath with the usual DirectoryInfo.GetFiles wildcard
        /// rules, and throws DirectoryNotFoundException when the folder is missing.
        /// </summary>
        public FileInfo[] GetFiles(string searchPattern)
        {
            DirectoryInfo d = new DirectoryInfo(UpdatePath);
            return d.GetFiles(searchPattern);
        }

        /// <summary>
        /// Runs one encrypted update script. It decrypts the script to a temporary file, parses it
        /// into statements with FbScript, and executes them as a batch on the MiConsultorio
        /// connection. On success the encrypted source is moved to Processed, the decrypted copy is
        /// deleted and the method returns true. Any exception is caught, the connection is closed,
        /// the temporary file is removed and the method returns false.
        /// </summary>
        public bool PerformUpdate(FileInfo sqlFile)
        {
            bool result = false;
            FileInfo newTempFile = null;

            try
            {
                FileEncryption fileEncryption = new FileEncryption();
                newTempFile = fileEncryption.DecryptFile(sqlFile);
                FbScript script = FbScript.LoadFromFile(newTempFile.FullName);
                script.Parse();

                _cvSecurity.Connect(CvSecurity.Database.MiConsultorio);
                var fbe = new FbBatchExecution(_cvSecurity.Connection);
                fbe.AppendSqlStatements(script);

                // With true, the batch commits after each statement instead of in one transaction
                // at the end, so statements before a failing one stay applied.
                fbe.Execute(true); //Add parameter for mess DDL
                _cvSecurity.Disconnect();
                // The encrypted source is moved only after the batch has succeeded, so a failed
                // script stays in UpdatePath and is found again on the next run.
                MoveProcessedFile(sqlFile);
                newTempFile.Delete();
                result = true;
            }
            catch (Exception ex)
            {
                _cvSecurity.Disconnect();
                if (ex.Message.IndexOf("already exists") <= 0 || ex.Message.IndexOf("ya existe") <= 0)
                {
                    result = false;
                }

                // The decrypted copy is removed on failure too; newTempFile is still null if
                // decryption itself threw.
                if (newTempFile != null)
                    if (newTempFile.Exists)
                        newTempFile.Delete();

            }
            return result;
        }

        /// <summary>
        /// Overload taking a path string; only the file name taken from it matters to the other
        /// overload's check.
        /// </summary>
        public void MoveProcessedFile(string file)
        {
            var fileInfo = new FileInfo(file);
            MoveProcessedFile(fileInfo);
        }

        /// <summary>
        /// Moves a file into Processed by copying with overwrite and then deleting it, so a
        /// same-named file left there by an earlier run is replaced instead of raising an error.
        /// The existence check looks up the file's name under UpdatePath, not the folder of
        /// fileInfo itself, and returns silently when nothing is there.
        /// </summary>
        public void MoveProcessedFile(FileInfo fileInfo)
        {
            if (!File.Exists(UpdatePath + fileInfo.Name)) return;
            fileInfo.CopyTo((UpdateProcessedPath + fileInfo.Name), true);
            fileInfo.Delete();
        }

        public bool ProcedureExist(string procedureName)
        {

            bool result;
            try
            {
                _cvSecurity.Connect(CvSecurity.Database.MiConsultorio);
                var cn = _cvSecurity.Connection;

                using (FbCommand fbcommand = new FbCommand("select rdb$procedure_name from RDB$PROCEDURES where (UPPER(RDB$PROCEDURE_NAME) = UPPER(@pn));", cn))
                {
                    fbcommand.CommandType = CommandType.Text;

                    fbcommand.Parameters.AddWithValue("@pn", procedureName);

                    if (fbcommand.ExecuteScalar() == null)
                    {
                        var sqlText = "CREATE PROCEDURE " + procedureName + " AS BEGIN EXIT; END";

                        fbcommand.CommandText = sqlText;
                        fbcommand.ExecuteNonQuery();
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            finally
            {
                _cvSecurity.Disconnect();
            }
            return result;
        }

        /// <summary>
        /// Runs the data steps that follow a script, chosen by the script's version; versions
        /// without a branch do nothing. File-based steps look for an encrypted .cv6t file in
        /// UpdatePath, decrypt it, import the decrypted copy by name, delete that copy and move the
        /// encrypted file to Processed. A missing file is skipped without error. Always returns
        /// true; failures surface as exceptions.
        /// </summary>
        public bool ProcedureCreatePostRequirements(int version)
        {
            string fileName, file;

            FileEncryption fileEncryption = new FileEncryption();

            #region 4005
            //Si era la version 4005 actualizamos los catalogos de medicamentos.
            fileName = string.Format("Vademecum.{0}", "cv6t");
            // The importers receive only the decrypted file's Name and look it up under
            // UpdatePath, returning without work if it is not there, so the decrypted copy has to
            // sit in that same folder.
            file = Path.Combine(UpdatePath, fileName);
            if (version == 4005 && File.Exists(file))
            {
                var newfile = fileEncryption.DecryptFile(file);
                // Both lookups go by display name and the results are dereferenced for their Id,
                // so the "Nombre Comercial" catalogue and the "Sin Categoria" category must
                // already exist.
                MedicamentoCatalogo catId = GenericSingleton<MedicamentoCatalogoDataProvider>.GetInstance().Get("Nombre Comercial");
                MedicamentoCategoria medCatId = GenericSingleton<MedicamentoCategoriaDataProvider>.GetInstance().Get("Sin Categoria");

                ImportVademecum(newfile.Name, catId.Id, medCatId.Id);
                newfile.Delete();
                MoveProcessedFile(file);
            }

            // Same flow as above for combined medicines, which are placed in the "Medicamentos
            // Combinados" catalogue.
            fileName = string.Format("VademecumCombinados.{0}", "cv6t");
            file = Path.Combine(UpdatePath, fileName);
            if (version == 4005 && File.Exists(UpdatePath + fileName))
            {
                var newfile = fileEncryption.DecryptFile(file);
                MedicamentoCatalogo catId = GenericSingleton<MedicamentoCatalogoDataProvider>.GetInstance().Get("Medicamentos Combinados");
                MedicamentoCategoria medCatId = GenericSingleton<MedicamentoCategoriaDataProvider>.GetInstance().Get("Sin Categoria");
                ImportVademecum(newfile.Name, catId.Id, medCatId.Id);
                newfile.Delete();
                MoveProcessedFile(file);
            }
            #endregion

            #region 4010
            // Categories are imported before diseases, whose rows carry a category id.
            fileName = string.Format("enfermedades_categoria.{0}", "cv6t");
            file = Path.Combine(UpdatePath, fileName);
            if (version == 4010 && File.Exists(UpdatePath + fileName))
            {
                var newfile = fileEncryption.DecryptFile(file);
                ImportCie10Categories(newfile.Name);

                newfile.Delete();
                MoveProcessedFile(file);
            }

            fileName = string.Format("enfermedades.{0}", "cv6t");
            file = Path.Combine(UpdatePath, fileName);
            if (version == 4010 && File.Exists(UpdatePath + fileName))
            {
                var newfile = fileEncryption.DecryptFile(file);
                ImportCie10Enfermedades(newfile.Name);

                newfile.Delete();
                MoveProcessedFile(file);
            }
            #endregion

            #region 4011
            // Reuses the disease importer; rows whose id already exists are updated in place
            // rather than added again.
            fileName = string.Format("enfermedades_fix_categoria.{0}", "cv6t");
            file = Path.Combine(UpdatePath, fileName);
            if (version == 4011 && File.Exists(UpdatePath + fileName))
            {
                var newfile = fileEncryption.DecryptFile(file);
                ImportCie10Enfermedades(newfile.Name);

                newfile.Delete();
                MoveProcessedFile(file);
            }
            #endregion

            #region 4012
            if (version == 4012)
            {
                // The ledger migration runs first. FixCargoLineasWithoutLedger then matches
                // charges still lacking a ledger to ledger rows by their fields, and the resource
                // generator update comes last.
                ProcessUpdate4012ForPagos(); FixCargoLineasWithoutLedger();
                UpdateGeneratorForResources();
            }
            #endregion

            #region 4013

            fileName = string.Format("peso_ideal.{0}", "cv6t");
            file = Path.Combine(UpdatePath, fileName);
            // For 4013 the charge concept list is extended whether or not the peso_ideal file is
            // present.
            if (version == 4013)
            {
                if (File.Exists(UpdatePath + fileName))
                {
                    var newfile = fileEncryption.DecryptFile(file);
                    ImportPesoIdeal4013(newfile.Name);
                    newfile.Delete();
                    MoveProcessedFile(file);
                }
                AddAdditionalConceptoPagos();
            }
            #endregion

            #region 6000
            // The names are built outside the version check, but the files are only touched when
            // the version is 6000.
            string heritableFileName = string.Format("enfermedades_heredo.{0}", "cv6t");
            string heritableFile = Path.Combine(UpdatePath, heritableFileName);
            string heritableFamiliarFileName = string.Format("enfermedades_heredo_familiar.{0}", "cv6t");
            string heritableFamiliarFile = Path.Combine(UpdatePath, heritableFamiliarFileName);

            if (version == 6000)
            {
                //Segun sea la estructura descargada, actualizo los antecedentes familiares para que formen parte del paciente
                InsertAntecedentes();
                // InsertAntecedentes has already run at this point, even when neither file exists.
                if (File.Exists(UpdatePath + heritableFileName))
                {
                    var newfile = fileEncryption.DecryptFile(heritableFile);
                    ImportEnfermedadesHereditarias(newfile.Name);
                    newfile.Delete();
                    MoveProcessedFile(heritableFile);
                }
                if (File.Exists(UpdatePath + heritableFamiliarFileName))
                {
                    var newfile = fileEncryption.DecryptFile(heritableFamiliarFile);
                    ImportEnfermedadesHereditariasFamiliares(newfile.Name);
                    newfile.Delete();
                    MoveProcessedFile(heritableFamiliarFile);
                }
            }
            #endregion

            #region 6004

            if (version == 6004)
            {
                // Any failure from Update6004 is replaced by an exception with a fixed message
                // that does not carry the original as its inner exception.
                var series = new CV.Data.Updates.Update6004();
                try
                {
                    series.Execute();
                }
                catch
                {
                    throw new Exception("No se pudo completar la actualizacion de seguridad 6004.");
                }
            }
            #endregion

            return true;
        }

        /// <summary>
        /// Used by the 6000 post step before the hereditary lists are imported.
        /// </summary>
        private void InsertAntecedentes()
        {
            var historiaBasicaDataProvider = new HistoriaBasicaDataProvider();
            historiaBasicaDataProvider.InsertMissingAntecedenes();
        }

        private void FixHistoriaBaicaDups()
        {
            var historiaBasicaDataProvider = new HistoriaBasicaDataProvider();
            historiaBasicaDataProvider.DeleteDuplicates();
        }

        /// <summary>
        /// Makes sure six charge-type concepts exist in the ListadoCargoTipo list: Inyección,
        /// Curación, Cirugía, Medicamento, Hospital and Cirujano. The list is read once, and each
        /// stored description is lowercased and compared with the accented and unaccented
        /// spellings, so "INYECCION" and "Inyección" both count as present. Entries added here are
        /// not in that snapshot, so later checks do not see them, and the six names do not overlap.
        /// </summary>
        private void AddAdditionalConceptoPagos()
        {
            var listadoDataProvider = new ListadoDataProvider();
            DataSet listado = listadoDataProvider.GetListado(Listado.ListadoCargoTipo);
            var exist = false;
            foreach (DataRow item in listado.Tables[0].Rows)
            {
                string description = item["DESCRIPCION"].ToString().ToLower();
                if (description == "inyeccion" || description == "inyección")
                {
                    exist = true;
                }
            }
            if (!exist)
            {
                listadoDataProvider.Add(Listado.ListadoCargoTipo, "Inyección");
            }

            exist = false;
            foreach (DataRow item in listado.Tables[0].Rows)
            {
                string description = item["DESCRIPCION"].ToString().ToLower();
                if (description == "curación" || description == "curacion")
                {
                    exist = true;
                }
            }
            if (!exist)
            {
                listadoDataProvider.Add(Listado.ListadoCargoTipo, "Curación");
            }

            exist = false;
            foreach (DataRow item in listado.Tables[0].Rows)
            {
                string description = item["DESCRIPCION"].ToString().ToLower();
                if (description == "cirugía" || description == "cirugia")
                {
                    exist = true;
                }
            }
            if (!exist)
            {
                listadoDataProvider.Add(Listado.ListadoCargoTipo, "Cirugía");
            }

            exist = false;
            foreach (DataRow item in listado.Tables[0].Rows)
            {
                string description = item["DESCRIPCION"].ToString().ToLower();
                if (description == "medicamento")
                {
                    exist = true;
                }
            }
            if (!exist)
            {
                listadoDataProvider.Add(Listado.ListadoCargoTipo, "Medicamento");
            }

            exist = false;
            foreach (DataRow item in listado.Tables[0].Rows)
            {
                string description = item["DESCRIPCION"].ToString().ToLower();
                if (description == "hospital")
                {
                    exist = true;
                }
            }
            if (!exist)
            {
                listadoDataProvider.Add(Listado.ListadoCargoTipo, "Hospital");
            }

            exist = false;
            foreach (DataRow item in listado.Tables[0].Rows)
            {
                string description = item["DESCRIPCION"].ToString().ToLower();
                if (description == "cirujano")
                {
                    exist = true;
                }
            }
            if (!exist)
            {
                listadoDataProvider.Add(Listado.ListadoCargoTipo, "Cirujano");
            }
        }

        /// <summary>
        /// Run in the 4012 post step after the ledger migration and the line fix.
        /// </summary>
        static void UpdateGeneratorForResources()
        {
            ResourceDataProvider generatorDataProvider = new ResourceDataProvider();
            generatorDataProvider.UpdateGeneratorToLastResource();
        }

        string RewriteVersion(IEnumerable<char> version)
        {
            var strVersion = string.Empty;
            foreach (var c in version)
            {
                strVersion = strVersion + c + ".";
            }
            strVersion = strVersion.Substring(0, 7);
            return strVersion;
        }

        /// <summary>
        /// Importa la base de datos del vademecum
        /// </summary>
        /// <param name="fileName">Nombre del archivo a importar</param>
        /// <param name="catalogoId">Id del catalogo donde se incluiran los medicamentos recien importados</param>
        /// <param name="medicamentoCatId">Id de la categoria de medicamente al que se van a incluir</param>
        void ImportVademecum(string fileName, int catalogoId, int medicamentoCatId)
        {
            // Reads a tab-separated file with at least three columns per line: generic name,
            // presentation and commercial name. Each line adds a Medicamento, then a
            // MedicamentoLista row that links its new Id to the given catalogue and category.
            try
            {
                if (File.Exists(UpdatePath + fileName))
                {
                    using (StreamReader sr = new StreamReader(UpdatePath + fileName))
                    {
                        string linea = sr.ReadLine();
                        Medicamento medecamento;

                        while (linea != null)
                        {
                            var cols = linea.Split('\t');
                            medecamento = new Medicamento()
                            {
                                MedicamentoNombre = cols[0],
                                Presentacion = cols[1],
                                NombreComercial = cols[2],
                                DosisRecomendada = null,
                                IsDeleted = 0
                            };
                            medecamento.DosisRecomendada = string.Empty;
                            // Add returns the stored entity, and its Id feeds the list entry
                            // below, so the medicine has to be added before it is linked.
                            medecamento = GenericSingleton<MedicamentoDataProvider>.GetInstance().Add(medecamento);
                            var medicamentoLista = new MedicamentoLista();
                            medicamentoLista.Catalogo.Id = catalogoId;
                            medicamentoLista.Categoria.Id = medicamentoCatId;
                            medicamentoLista.Medicamento.Id = medecamento.Id;
                            MedicamentoLista medLista = medicamentoLista;
                            GenericSingleton<MedicamentoListaDataProvider>.GetInstance().Add(medLista);

                            linea = sr.ReadLine();
                        }
                        sr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed only when the phrase appears in its message at an
                // index above zero; in every other case it is rethrown unchanged.
                if (ex.Message.IndexOf("ya ha sido importado") <= 0)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Pre-script step that creates an empty stub of a named procedure before the script of
        /// that version runs: RP_CARGO_ESTADO for 4002 and SP_LEDGER_UPD for 4013. Other versions
        /// need nothing.
        /// </summary>
        public void ProcedureCreateRequirements(int version)
        {
            switch (version)
            {
                case 4002:
                    //Procedimiento de cargos
                    ProcedureExist("RP_CARGO_ESTADO");
                    break;
                case 4013:
                    ProcedureExist("SP_LEDGER_UPD");
                    break;
            }
        }

        /// <summary>
        /// Copies files from Processed back into the update folder under the given base path. The
        /// path is joined by plain concatenation, so it must end with a separator.
        /// </summary>
        public void ResetUpdateFiles(string path)
        {
            var subDirectory = new DirectoryInfo(path + UpdateProcessedLocation);
            var parentDirectory = new DirectoryInfo(path + UpdateLocation);
            // Sin scripts procesados no hay nada que regresar.
            if (!subDirectory.Exists) return;
            CvSecurity.CopyAll(subDirectory, parentDirectory, true, null, true);
        }

        /// <summary>
        /// Runs every pending .sql script without user interaction. The current version is read
        /// once and not refreshed, so each file is compared against the starting value. For
        /// example, with version 4012 and files 4011, 4012 and 4013, 4011 is only moved to
        /// Processed, while 4012 and 4013 both run, the equal version included. Scripts run in the
        /// order GetFiles returns them. A failing script throws, which stops the loop and leaves
        /// that script in UpdatePath.
        /// </summary>
        public void ProcessUpdateNoInterface()
        {
            int currentDbVersion = GetDatabaseVersion();
            string searchPattern = string.Format("*.{0}", "sql");

            FileInfo[] files = GetFiles(searchPattern);
            foreach (FileInfo file in files)
            {
                //upd = 4008.sql

                long tmpVersion = FileVersion(file.Name);
                // A new instance per file gives each script its own connection helper. The
                // SP_UPDATE_ stub is created for every file, including files that are skipped as
                // already applied.
                UpdateSqlDataProvider updateData = new UpdateSqlDataProvider();
                updateData.ProcedureExist("SP_UPDATE_" + tmpVersion);
                if (currentDbVersion <= tmpVersion) //si esta en la misma version
                {
                    //Objeto para actualizar la base de datos

                    updateData.ProcedureCreateRequirements((int)tmpVersion);

                    if (!updateData.PerformUpdate(file))
                    {
                        throw new Exception("No se pudo completar la actualizacion " + tmpVersion + ".");
                    }
                    updateData.ProcedureCreatePostRequirements((int)tmpVersion);
                    updateData.SetDatabaseVersion(Convert.ToString(tmpVersion));
                }
                else
                {
                    updateData.MoveProcessedFile(file);
                }
            }
        }

        /// <summary>
        /// Takes the text before the first dot as the version: "4008.sql" gives 4008. A name
        /// without a dot makes IndexOf return -1 and Substring throw, and a non-numeric prefix
        /// makes Convert.ToInt32 throw FormatException.
        /// </summary>
        public int FileVersion(string fileName)
        {
            return Convert.ToInt32(fileName.Substring(0, fileName.IndexOf(".")));
        }

        /// <summary>
        /// Imports Cie categories from a UTF-8 tab-separated file with three columns: id, name and
        /// parent id. Lines lacking an id or a name are skipped, and a line with fewer than three
        /// columns makes the indexing throw. Each row is fetched by id. An empty CategoriaId on the
        /// result means the row is not stored yet, so the id is set and the row added; otherwise
        /// the existing row is saved with the new name and parent.
        /// </summary>
        void ImportCie10Categories(string fileName)
        {
            if (File.Exists(UpdatePath + fileName))
            {
                using (StreamReader sr = new StreamReader(UpdatePath + fileName, Encoding.UTF8))
                {
                    string linea = sr.ReadLine();

                    while (linea != null)
                    {
                        var cols = linea.Split('\t');
                        var categoriaId = cols[0];
                        var categoria = cols[1];
                        var parentCategoria = cols[2];
                        if (!string.IsNullOrEmpty(categoriaId) && !string.IsNullOrEmpty(categoria))
                        {
                            var categoriaCie10DataProvider = new CieCategoriaDataProvider();
                            CieCategoria cieCategoria = categoriaCie10DataProvider.Get(categoriaId);//Solo para traer el id.
                            cieCategoria.Categoria = categoria;
                            cieCategoria.ParentCategoriaId = parentCategoria;
                            cieCategoria.IsDeleted = 0;
                            cieCategoria.FechaDeCreacion = DateTime.Today;
                            if (string.IsNullOrEmpty(cieCategoria.CategoriaId))
                            {
                                cieCategoria.CategoriaId = categoriaId;
                                categoriaCie10DataProvider.Add(cieCategoria);
                            }
                            else
                            {
                                categoriaCie10DataProvider.Save(cieCategoria);
                            }
                        }
                        linea = sr.ReadLine();
                    }
                    sr.Close();
                }
            }
        }

        /// <summary>
        /// Same pattern for diseases, with four columns: id, description, code and category id. All
        /// four must be non-empty. A fetched row with an empty Descripcion is treated as new.
        /// </summary>
        void ImportCie10Enfermedades(string fileName)
        {
            if (File.Exists(UpdatePath + fileName))
            {
                using (StreamReader sr = new StreamReader(UpdatePath + fileName, Encoding.UTF8))
                {
                    string linea = sr.ReadLine();

                    while (linea != null)
                    {
                        var cols = linea.Split('\t');
                        var enfermedadId = cols[0];
                        var enfermedad = cols[1];
                        var codigo = cols[2];
                        var categoriaId = cols[3];
                        if (!string.IsNullOrEmpty(enfermedadId)
                            && !string.IsNullOrEmpty(enfermedad) && !string.IsNullOrEmpty(codigo)
                            && !string.IsNullOrEmpty(categoriaId))
                        {
                            var enfermedadCie10DataProvider = new CieDataProvider();
                            Cie cieCategoria = enfermedadCie10DataProvider.Get(enfermedadId);//Solo para traer el id.
                            // The new-or-existing decision is taken before Descripcion is
                            // overwritten on the next line; taken afterwards, every row would look
                            // existing.
                            bool esNueva = string.IsNullOrEmpty(cieCategoria.Descripcion);
                            cieCategoria.Descripcion = enfermedad;
                            cieCategoria.Codigo = codigo;
                            cieCategoria.CategoriaId = categoriaId;
                            cieCategoria.IsDeleted = 0;
                            cieCategoria.FechaDeCreacion = DateTime.Today;
                            if (esNueva)
                            {
                                cieCategoria.CieId = enfermedadId;
                                enfermedadCie10DataProvider.Add(cieCategoria);
                            }
                            else
                            {
                                cieCategoria.CieId = enfermedadId;
                                cieCategoria.Descripcion = enfermedad;
                                cieCategoria.Codigo = codigo;
                                cieCategoria.CategoriaId = categoriaId;
                                cieCategoria.IsDeleted = 0;
                                cieCategoria.FechaDeCreacion = DateTime.Today;
                                enfermedadCie10DataProvider.Save(cieCategoria);
                            }
                        }
                        linea = sr.ReadLine();
                    }
                    sr.Close();
                }
            }
        }

        /// <summary>
        /// Migrates old charges to ledger entries. The UPDATE first flags every charge whose
        /// NEEDSMOVE is null or 0 as needing a move and not yet moved; then GetCargosToMove
        /// supplies the charges to process. Each charge gets a debit ledger for the sum of its line
        /// totals and, when Pagado is 1, a matching credit ledger dated at FechaDeCobro. Both keep
        /// the charge Id in OldCargoId. The lines are then pointed at the debit ledger, which is
        /// saved again, and the charge is saved with IsMoved = 1.
        /// </summary>
        void ProcessUpdate4012ForPagos()
        {
            _cvSecurity.ExecuteNonQuery("UPDATE TBL_CARGO SET NEEDSMOVE = 1, ISMOVED = 0 WHERE NEEDSMOVE IS NULL OR NEEDSMOVE = 0;");
            var cargos = cargo_data_provider.Instance.GetCargosToMove();
            foreach (var cargo in cargos)
            {
                try
                {
                    decimal total = 0.0M;
                    // Example: lines with totals 100.00 and 50.50 give a debit of 150.50, and the
                    // same amount as credit when the charge is paid.
                    cargo.CargoLineas.ForEach(x => total += x.Total);

                    var ledger = new Ledger()
                    {
                        ConceptoId = cargo.CargoTipoId,
                        ConsultaId = cargo.ConsultaId,
                        Debito = total,
                        Fecha = cargo.FechaDeCargo,
                        IsDeleted = cargo.IsDeleted,
                        Observaciones = cargo.Observaciones,
                        PacienteId = cargo.PacienteId,
                        CargoLineas = new List<CargoLinea>(),
                        OldCargoId = cargo.Id
                    };
                    if (ledger.Id == 0)
                    {
                        ledger = GenericSingleton<LedgerDataProvider>.GetInstance().Add(ledger);
                    }
                    GenericSingleton<LedgerDataProvider>.GetInstance().Save(ledger);
                    if (cargo.Pagado == 1)
                    {
                        Ledger ledgerCobro = new Ledger()
                        {
                            ConsultaId = cargo.ConsultaId,
                            PacienteId = cargo.PacienteId,
                            Credito = total,
                            Fecha = cargo.FechaDeCobro,
                            IsDeleted = cargo.IsDeleted,
                            Observaciones = cargo.Observaciones,
                            FormaPagoId = cargo.FormaPagoId,
                            CargoLineas = new List<CargoLinea>(),
                            OldCargoId = cargo.Id
                        };
                        if (ledgerCobro.Id == 0)
                        {
                            ledgerCobro = GenericSingleton<LedgerDataProvider>.GetInstance().Add(ledgerCobro);
                        }
                        GenericSingleton<LedgerDataProvider>.GetInstance().Save(ledgerCobro);
                    }
                    cargo.IsMoved = 1;
                    // Lines are attached only after Add has given the ledger an Id, since each
                    // line stores that Id.
                    foreach (var item in cargo.CargoLineas)
                    {
                        item.LedgerId = ledger.Id;
                        ledger.CargoLineas.Add(item);
                    }

                    GenericSingleton<LedgerDataProvider>.GetInstance().Save(ledger);

                    cargo_data_provider.Instance.Save_Cargo(cargo);
                }
                catch (Exception ex)
                {
                    // The first failing charge ends the migration; the wrapping exception names
                    // the charge and keeps the original as its inner exception.
                    throw new Exception("No se pudo migrar el cargo " + cargo.Id + ".", ex);
                }
            }
        }

        /// <summary>
        /// Imports ideal-weight rows from a UTF-8 comma-separated file with five columns: height,
        /// gender, size, minimum and maximum. Lines with any empty column are skipped. Each row is
        /// looked up by height, gender and size, then added when its Id is 0 and saved otherwise.
        /// Numbers are parsed with Convert.ToDecimal, which follows the current culture's decimal
        /// separator.
        /// </summary>
        void ImportPesoIdeal4013(string fileName)
        {
            if (File.Exists(UpdatePath + fileName))
            {
                using (StreamReader sr = new StreamReader(UpdatePath + fileName, Encoding.UTF8))
                {
                    string linea = sr.ReadLine();

                    while (linea != null)
                    {
                        var cols = linea.Split(',');
                        var strAltura = cols[0];
                        var strGenero = cols[1];
                        var strTalla = cols[2];
                        var strMinimo = cols[3];
                        var strMaximo = cols[4];
                        if (!string.IsNullOrEmpty(strAltura)
                            && !string.IsNullOrEmpty(strGenero)
                            && !string.IsNullOrEmpty(strTalla)
                            && !string.IsNullOrEmpty(strMinimo)
                            && !string.IsNullOrEmpty(strMaximo))
                        {
                            var pesoDataProvider = new PesoIdealDataProvider();
                            PesoIdeal pesoIdeal = pesoDataProvider.Get(strAltura, strGenero, strTalla);
                            pesoIdeal.Altura = Convert.ToDecimal(strAltura);
                            pesoIdeal.Genero = strGenero;
                            pesoIdeal.Talla = strTalla;
                            pesoIdeal.Minimo = Convert.ToDecimal(strMinimo);
                            pesoIdeal.Maximo = Convert.ToDecimal(strMaximo);
                            pesoIdeal.IsDeleted = 0;
                            pesoIdeal.FechaDeCreacion = DateTime.Today;
                            if (pesoIdeal.Id == 0)
                            {
                                pesoDataProvider.Add(pesoIdeal);
                            }
                            else
                            {
                                pesoDataProvider.Save(pesoIdeal);
                            }
                        }
                        linea = sr.ReadLine();
                    }
                    sr.Close();
                }
            }
        }

        /// <summary>
        /// Corrige errores en la tabla de cargo linea que se correspondan a cargos
        /// que no tengan un ledger.
        /// </summary>
        void FixCargoLineasWithoutLedger()
        {
            // Soft-deleted lines are removed first so that they are not attached to ledgers below.
            _cvSecurity.ExecuteNonQuery("DELETE FROM TBL_CARGO_LINEA WHERE ISDELETED = 1;");
            var cargos = cargo_data_provider.Instance.GetCargosWithoutLedgerToFix();
            foreach (var cargo in cargos)
            {
                // Errors for one charge are swallowed and the loop moves on to the next, unlike in
                // ProcessUpdate4012ForPagos.
                try
                {
                    decimal total = 0.0M;
                    cargo.CargoLineas.ForEach(x => total += x.Total);
                    LedgerDataProvider ledgerDataProvider = new LedgerDataProvider();

                    //First we repeat the logic for update 4012 as the fix was not present on that update.
                    var ledger = ledgerDataProvider.Get(cargo.CargoTipoId, cargo.ConsultaId,
                        total, cargo.FechaDeCargo, cargo.IsDeleted, cargo.Observaciones, cargo.PacienteId);

                    // The debit ledger is matched on concept, consultation, total, charge date,
                    // deleted flag, notes and patient. An Id above 0 means a match was found, and
                    // the charge's lines are then attached to it.
                    if (ledger.Id > 0)
                    {
                        foreach (var item in cargo.CargoLineas)
                        {
                            item.LedgerId = ledger.Id;
                            ledger.CargoLineas.Add(item);
                        }
                        ledger.OldCargoId = cargo.Id;
                        GenericSingleton<LedgerDataProvider>.GetInstance().Save(ledger);
                    }

                    // The credit ledger is matched the same way, using the payment date and
                    // payment method. It only receives OldCargoId, since the lines are attached to
                    // the debit side.
                    var ledgerCobro = ledgerDataProvider.Get(cargo.ConsultaId,
                        total, cargo.FechaDeCobro, cargo.IsDeleted, cargo.Observaciones, cargo.PacienteId, cargo.FormaPagoId);
                    if (ledgerCobro.Id > 0)
                    {
                        ledgerCobro.OldCargoId = cargo.Id;
                        GenericSingleton<LedgerDataProvider>.GetInstance().Save(ledgerCobro);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Adds each non-empty first column of a UTF-8 tab-separated file to the
        /// ListadoFamiliarHeredo list, skipping values already present; other columns are ignored.
        /// </summary>
        void ImportEnfermedadesHereditarias(string fileName)
        {
            if (File.Exists(UpdatePath + fileName))
            {
                using (StreamReader sr = new StreamReader(UpdatePath + fileName, Encoding.UTF8))
                {
                    string linea = sr.ReadLine();
                    var listado = new ListadoDataProvider();

                    while (linea != null)
                    {
                        var cols = linea.Split('\t');
                        var col4 = cols[0];
                        if (!string.IsNullOrEmpty(col4))
                        {
                            if (!listado.Exists(Listado.ListadoFamiliarHeredo, col4))
                            {
                                listado.Add(Listado.ListadoFamiliarHeredo, col4);
                            }
                        }
                        linea = sr.ReadLine();
                    }
                    sr.Close();
                }
            }
        }



        /// <summary>
        /// Same as ImportEnfermedadesHereditarias, but it fills the ListadoFamiliarAntecedente
        /// list.
        /// </summary>
        void ImportEnfermedadesHereditariasFamiliares(string fileName)
        {
            if (File.Exists(UpdatePath + fileName))
            {
                using (StreamReader sr = new StreamReader(UpdatePath + fileName, Encoding.UTF8))
                {
                    string linea = sr.ReadLine();
                    var listado = new ListadoDataProvider();

                    while (linea != null)
                    {
                        var cols = linea.Split('\t');
                        var col4 = cols[0];
                        if (!string.IsNullOrEmpty(col4))
                        {
                            if (!listado.Exists(Listado.ListadoFamiliarAntecedente, col4))
                            {
                                listado.Add(Listado.ListadoFamiliarAntecedente, col4);
                            }
                        }
                        linea = sr.ReadLine();
                    }
                    sr.Close();
                }
            }
        }

        /// <summary>
        /// Encrypts every .sql and .txt file in UpdatePath through FileEncryption and deletes each
        /// plain file once EncryptFile has returned for it.
        /// </summary>
        public void EncryptUpdateFiles()
        {
            var files = FileExtensions.GetFilesByExtensions(new DirectoryInfo(UpdatePath), "sql", "txt");

            FileEncryption fileEncryption = new FileEncryption();

            foreach (var item in files)
            {
                fileEncryption.EncryptFile(item);
                item.Delete();
            }
        }

        /// <summary>
        /// Lets callers test for the folder before calling CheckForUpdate or GetFiles, which throw
        /// when it is missing.
        /// </summary>
        public bool UpdatePathExist()
        {
            return Directory.Exists(UpdatePath);
        }
    }
}
