/*
 * Manages patient records and their photos. Each record's Foto field holds a file name, and the
 * image files sit in the application's photo folder, with a not-found image as a path fallback. It
 * also builds name-search filters, drop-down tables, license-aware search lists and new consultas
 * through a PacienteDataProvider and a ConsultaBasicaService made in the constructor, plus the
 * inherited Get, Save and Remove.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using CV.Core.Entities;
using CV.Data;
using CV.Data.DataProvider;
using CV.Data.DataSets;
using CV.Services.Interfaces;
using Image = System.Drawing.Image;

namespace CV.Services
{
    public class PacienteService : IPacienteService
    {
        private readonly PacienteDataProvider _pacienteDataProvider;
        private readonly ConsultaBasicaService _consultaBasicaService;

        public PacienteService()
        {
            _pacienteDataProvider = new PacienteDataProvider();
            _consultaBasicaService = new ConsultaBasicaService();
        }

        /// <summary>
        /// The finally block removes the record even when deleting the photo file throws, and that
        /// exception still reaches the caller afterwards.
        /// </summary>
        public void Remove(Paciente paciente)
        {
            try
            {
                RemovePictureFile(paciente.Id);
            }
            finally
            {
                base.Remove(paciente);
            }
        }

        /// <summary>
        /// Returns false when the patient is missing or has no Foto name; whether the file exists
        /// is not checked.
        /// </summary>
        public override bool Cv3FotoExists(int pacienteId)
        {
            var paciente = Get(pacienteId);
            if (paciente == null) return false;
            return !string.IsNullOrEmpty(paciente.Foto);
        }

        public override Paciente GetByCv3PacienteId(int cv3PacienteId)
        {
            return _pacienteDataProvider.GetByCv3PacienteId(cv3PacienteId);
        }

        public override Paciente GetByNoExpediente(string noExpediente)
        {
            return _pacienteDataProvider.GetByNoExpediente(noExpediente);
        }

        public override string GetPictureFileNameOnly(int pacienteId)
        {
            var paciente = Get(pacienteId);
            return GetPictureFileNameOnly(paciente);
        }

        /// <summary>
        /// Returns the stored Foto name, or an empty string when it is null or empty.
        /// </summary>
        public override string GetPictureFileNameOnly(Paciente paciente)
        {
            if (!string.IsNullOrEmpty(paciente.Foto)) return paciente.Foto;
            return string.Empty;
        }

        public override string GetPictureFullPath(int pacienteId)
        {
            var pacienteFotoPath = GetPictureFileNameOnly(pacienteId);
            return GetPictureFullPath(pacienteFotoPath);
        }

        /// <summary>
        /// Returns null when no path resolves or the file is gone. Otherwise a 100x100 Bitmap is
        /// drawn from the image, so it stays usable after the stream and source image are disposed,
        /// and FileShare.ReadWrite lets the open succeed while another handle writes to the file.
        /// </summary>
        public override Image GetPicture(int pacienteId)
        {
            var f = GetPictureFullPath(pacienteId);
            if (string.IsNullOrEmpty(f)) return null;
            if (!File.Exists(f)) return null;
            using (var fs = File.Open(f, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var source = Image.FromStream(stream: fs))
            {
                var images = new Bitmap(original: source, newSize: new Size(100, 100));
                fs.Close();
                fs.Dispose();
                return images;
            }
        }

        /// <summary>
        /// Uses the Foto name under the photo folder if that file exists. Otherwise it uses the
        /// folder path with Functions.ConstFileNameFotoNotFound appended if that exists, and
        /// otherwise an empty string. An empty name is looked up as not-found.
        /// </summary>
        public override string GetPictureFullPath(string pacienteFotoPath)
        {
            var fotoFilePath = GetPictureFilePath();
            var searchPath = string.IsNullOrEmpty(pacienteFotoPath) ? "not-found" : pacienteFotoPath;
            var fullPathToFoto = Path.Combine(fotoFilePath, searchPath);
            var fi = new FileInfo(fullPathToFoto);
            if (!fi.Exists)
            {
                fullPathToFoto = fotoFilePath + Functions.ConstFileNameFotoNotFound;
                fi = new FileInfo(fullPathToFoto);
                if (!fi.Exists) fullPathToFoto = string.Empty;
            }
            return fullPathToFoto;
        }

        public override string GetPictureFullPath(Paciente paciente)
        {
            var foto = paciente.Foto;
            return GetPictureFullPath(foto);
        }

        /// <summary>
        /// Deletes the resolved photo file, but does nothing for an empty path, a missing file or a
        /// path containing Foto_NotFound. That last check keeps the fallback image on disk whenever
        /// its name contains that text.
        /// </summary>
        public override void RemovePictureFile(int pacienteId)
        {
            var f = GetPictureFullPath(pacienteId);
            if (string.IsNullOrEmpty(f)) return;
            if (f.IndexOf("Foto_NotFound") != -1) return;
            if (!File.Exists(f)) return;
            File.Delete(f);
        }

        /// <summary>
        /// Clears only the Foto name in the record, and the image file stays on disk.
        /// </summary>
        public override void RemovePictureDatabase(int pacienteId)
        {
            var paciente = Get(pacienteId);
            if (paciente == null) return;
            paciente.Foto = string.Empty;
            Save(paciente);
        }

        /// <summary>
        /// Copies sourceFile into the photo folder as fileName, overwriting any file of that name,
        /// and does nothing when the source is missing.
        /// </summary>
        public override void SavePictureFile(int pacienteId, string fileName, string sourceFile)
        {
            var destPath = Path.Combine(GetPictureFilePath(), fileName);
            if (!File.Exists(sourceFile)) return;
            File.Copy(sourceFile, destPath, true);
        }

        /// <summary>
        /// Records fileName in Foto, and a missing patient is ignored.
        /// </summary>
        public override void SavePictureDatabase(int pacienteId, string fileName)
        {
            var paciente = Get(pacienteId);
            if (paciente == null) return;
            paciente.Foto = fileName;
            Save(paciente);
        }

        public override string GetPacienteFullName(int pacienteId)
        {
            // An id of 0 returns an empty string without querying.
            if (pacienteId == 0) return string.Empty;
            return _pacienteDataProvider.GetPacienteFullName(pacienteId);
        }

        /// <summary>
        /// Checks the license before searching: it loads the current license, validates it and then
        /// asks NeedsActivation. The day count that NeedsActivation outputs is discarded, and only
        /// the flag goes to the search.
        /// </summary>
        public override ds_paciente GetSearchList(int usuarioId, int maxNoOfPacientesToDisplay)
        {
            var activacionDataProvider = new ActivacionDataProvider();
            activacionDataProvider.GetCurrentLicense();
            activacionDataProvider.ValidateLicense(false);
            int days;
            var result = activacionDataProvider.NeedsActivation(out days);
            return GetSearchList(usuarioId, maxNoOfPacientesToDisplay, result);
        }

        public override ds_paciente GetSearchList(int usuarioId, int maxNoOfPacientesToDisplay, bool needsActivation)
        {
            return _pacienteDataProvider.GetSearchList(usuarioId, maxNoOfPacientesToDisplay, needsActivation);
        }

        public override string GetNextExpedienteNo(int medicoId)
        {
            return _pacienteDataProvider.GetNextExpedienteNo(medicoId);
        }

        /// <summary>
        /// Builds a fixed three-row table with columns GENEROID and GENERO: a blank row first, then
        /// F/Femenino and M/Masculino.
        /// </summary>
        public override DataSet GetGeneroDropDown()
        {
            var ds = new DataSet();
            var dt = new DataTable("TABLE");
            dt.Columns.Add(new DataColumn("GENEROID", typeof (string)));
            dt.Columns.Add(new DataColumn("GENERO", typeof (string)));
            dt.Rows.Add(dt.NewRow());
            dt.Rows.Add(dt.NewRow());
            dt.Rows.Add(dt.NewRow());
            dt.Rows[0]["GENEROID"] = "";
            dt.Rows[1]["GENEROID"] = "F";
            dt.Rows[2]["GENEROID"] = "M";
            dt.Rows[0]["GENERO"] = "";
            dt.Rows[1]["GENERO"] = "Femenino";
            dt.Rows[2]["GENERO"] = "Masculino";
            ds.Tables.Add(dt);
            return ds;
        }

        public override DataSet GetTipoDeSangreDropDown()
        {
            return _pacienteDataProvider.GetTipoDeSangreDropDown();
        }

        public override DataSet GetTabaquismoDropDown()
        {
            return _pacienteDataProvider.GetTabaquismoDropDown();
        }

        public override DataSet GetAlcoholismoDropDown()
        {
            return _pacienteDataProvider.GetAlcoholismoDropDown();
        }

        /// <summary>
        /// Points to the Functions.ConstFotoFolder folder under the path from
        /// CvSecurity.GetApplicationPath.
        /// </summary>
        public static string GetPictureFilePath()
        {
            var folderName = Functions.ConstFotoFolder;
            return Path.Combine(new CvSecurity().GetApplicationPath(), folderName);
        }

        /// <summary>
        /// Saves a consulta dated today for the given medico and patient, then returns the Id
        /// carried by the saved entity.
        /// </summary>
        public override int CreateConsulta(int medicoId, int pacienteId)
        {
            var c = new Consulta {PacienteId = pacienteId, MedicoId = medicoId, FechaDeConsulta = DateTime.Today};
            c = _consultaBasicaService.Save(c);
            return c.Id;
        }



        /// <summary>
        /// Builds a row-filter expression from the search text. Single quotes are doubled so they
        /// stay inside the quoted literals. The text is split on single spaces, so two spaces in a
        /// row add an empty word whose LIKE '%%' matches anything.
        /// </summary>
        public override string GetDataGridStringFilter(string searchParam)
        {
            searchParam = searchParam.Trim();
            searchParam = searchParam.Replace("'", "''");
            var result = string.Empty;
            var words = searchParam.Split(' ');

            switch (words.Length)
            {
                // Four words are read as two given names, a first surname and a second surname,
                // and all of them must match.
                case 4:
                    result = result + " ([NOMBRE] LIKE '%" + words[0] + "%' ";
                    result = result + " AND [NOMBRE] LIKE '%" + words[1] + "%' ";
                    result = result + " AND [APELLIDO] LIKE '%" + words[2] + "%' ";
                    result = result + " AND [SEGUNDOAPELLIDO] LIKE '%" + words[3] + "%') ";
                    break;
                // With words a b c, the filter matches (NOMBRE a, APELLIDO b, SEGUNDOAPELLIDO c),
                // (b, c, a), (c, a, b) or (c, b, a), or it matches NOMBRE holding both a and b
                // with APELLIDO c.
                case 3:
                    result = result + " ([NOMBRE] LIKE '%" + words[0] + "%' ";
                    result = result + " AND [APELLIDO] LIKE '%" + words[1] + "%' ";
                    result = result + " AND [SEGUNDOAPELLIDO] LIKE '%" + words[2] + "%') ";
                    result = result + " OR ([NOMBRE] LIKE '%" + words[1] + "%' ";
                    result = result + " AND [APELLIDO] LIKE '%" + words[2] + "%' ";
                    result = result + " AND [SEGUNDOAPELLIDO] LIKE '%" + words[0] + "%') ";
                    result = result + " OR ([NOMBRE] LIKE '%" + words[2] + "%' ";
                    result = result + " AND [APELLIDO] LIKE '%" + words[0] + "%' ";
                    result = result + " AND [SEGUNDOAPELLIDO] LIKE '%" + words[1] + "%') ";
                    result = result + " OR ([NOMBRE] LIKE '%" + words[2] + "%' ";
                    result = result + " AND [APELLIDO] LIKE '%" + words[1] + "%' ";
                    result = result + " AND [SEGUNDOAPELLIDO] LIKE '%" + words[0] + "%') ";
                    result = result + " OR ([NOMBRE] LIKE '%" + words[0] + "%' ";
                    result = result + " AND [NOMBRE] LIKE '%" + words[1] + "%' ";
                    result = result + " AND [APELLIDO] LIKE '%" + words[2] + "%') ";
                    break;
                    
                // Two words match name then surname, surname then name, or both words inside
                // NOMBRE.
                case 2:
                    result = " ([NOMBRE] LIKE '%" + words[0] + "%' ";
                    result = result + " AND [APELLIDO] LIKE '%" + words[1] + "%') ";
                    result = result + " OR ([NOMBRE] LIKE '%" + words[1] + "%' ";
                    result = result + " AND [APELLIDO] LIKE '%" + words[0] + "%') ";
                    result = result + " OR ([NOMBRE] LIKE '%" + words[0] + "%' ";
                    result = result + " AND [NOMBRE] LIKE '%" + words[1] + "%') ";
                    break;
                // One word, or five and more, tests the whole text as a substring of the three
                // name columns and SEGUROSOCIAL. It also tests EXPEDIENTENO exactly or as a prefix
                // after CV-, so "12" also finds CV-123.
                default:
                    result = "([NOMBRE] LIKE '%" + searchParam + "%'";
                    result = result + " OR [APELLIDO] LIKE '%" + searchParam + "%'";
                    result = result + " OR [SEGUNDOAPELLIDO] LIKE '%" + searchParam + "%'";
                    result = result + " OR [EXPEDIENTENO] = '" + searchParam + "' OR [EXPEDIENTENO] LIKE 'CV-" + searchParam + "%'";
                    result = result + " OR [SEGUROSOCIAL] LIKE '%" + searchParam + "%')";
                    break;
            }

            return result;
        }
    }
}
