/*
 * Documentos tab of the patient chart: files attached to the patient (studies, letters, images).
 * Adding copies the chosen file into the program's user-file folder through UserFileService, which
 * keeps a row per file; opening starts the stored copy with the system's program for its type;
 * deleting removes the copy and marks the row deleted. Every change is saved at once, so the tab
 * has nothing for the chart's Save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Services;
using DevExpress.XtraEditors;

namespace CV.Interface.Controls.Pacientes
{
    public partial class CtrlDocumentos : XtraUserControl
    {
        /// <summary>
        /// Set by CtrlDocumentosInit and read by LoadDocumentos, which throws if it is still null;
        /// the combo handler's guard covers events raised before init.
        /// </summary>
        private Paciente _paciente;
        /// <summary>
        /// One service instance, created in the constructor, serves every list, add, open and
        /// delete call of this tab.
        /// </summary>
        private readonly UserFileService _userFileService;

        /// <summary>
        /// Extensions shown for each entry of UserFileService.GetValidTypes; "Todos" shows every
        /// file and "Otros" those no other entry names.
        /// </summary>
        private static readonly Dictionary<string, string[]> ExtensionesPorTipo = new Dictionary<string, string[]>
        {
            { "Excel", new[] { ".xls", ".xlsx" } },
            { "Pdf", new[] { ".pdf" } },
            { "RTF", new[] { ".rtf" } },
            { "Texto", new[] { ".txt" } },
            { "Word", new[] { ".doc", ".docx" } },
            { "Imagenes", new[] { ".png", ".gif", ".jpeg", ".jpg", ".bmp" } }
        };

        public CtrlDocumentos()
        {
            InitializeComponent();
            _userFileService = new UserFileService();
        }

        #region Inits
        /// <summary>
        /// The patient is set before LoadTipos because selecting the first type there can raise
        /// SelectedIndexChanged, which reloads the list through the handler; the grid may therefore
        /// be filled twice on init.
        /// </summary>
        public void CtrlDocumentosInit(Paciente paciente)
        {
            _paciente = paciente;
            LoadTipos();
            LoadDocumentos();
        }

        private void LoadTipos()
        {
            var items = comboBoxEdit_Tipo.Properties.Items;
            // The item updates are wrapped in BeginUpdate and EndUpdate, with EndUpdate in the
            // finally block, so the combo redraws once and is unlocked again even if GetValidTypes
            // throws.
            items.BeginUpdate();
            try
            {
                items.Clear();
                foreach (var tipo in _userFileService.GetValidTypes())
                    items.Add(tipo);
            }
            finally
            {
                items.EndUpdate();
            }
            // The first type returned becomes the filter that LoadDocumentos reads from the
            // combo's text.
            comboBoxEdit_Tipo.SelectedIndex = 0;

            // For the extensions ".pdf" and ".txt" this gives "*.pdf;*.txt", so the filter becomes
            // "Documentos (*.pdf;*.txt)|*.pdf;*.txt": display text before the bar, match pattern
            // after it.
            var extensiones = string.Join(";", _userFileService.GetValidExtensions().Select(x => "*" + x));
            openFileDialog_Documento.Filter = string.Format("Documentos ({0})|{0}", extensiones);
            openFileDialog_Documento.Title = "Agregar documento al expediente";
        }
        #endregion

        #region Load Data
        /// <summary>
        /// Lists the patient's stored files that match the selected type.
        /// </summary>
        public void LoadDocumentos()
        {
            // The table is rebuilt on every call and replaces the grid's data source;
            // GetSelectedUserFileId reads the USERFILEID column by name.
            var table = new DataTable("DOCUMENTOS");
            table.Columns.Add("USERFILEID", typeof(int));
            table.Columns.Add("NOMBRE", typeof(string));
            table.Columns.Add("ARCHIVO", typeof(string));
            table.Columns.Add("TIPO", typeof(string));
            table.Columns.Add("FECHA", typeof(string));
            table.Columns.Add("NOTAS", typeof(string));

            var tipo = comboBoxEdit_Tipo.Text;
            foreach (var userFile in _userFileService.GetByPacienteId(_paciente.Id))
            {
                if (!TipoIncluye(tipo, userFile.Extension)) continue;
                // ARCHIVO keeps only the file-name part of the original path, and a null
                // NombreOriginal shows as an empty cell.
                table.Rows.Add(userFile.Id, userFile.Nombre, Path.GetFileName(userFile.NombreOriginal ?? string.Empty), userFile.Extension, userFile.FechaDeCreacion.ToShortDateString(), userFile.Notas);
            }

            gridControl_Documentos.DataSource = table;
            // The id stays in the row for lookups but is hidden; the null check avoids a crash
            // when the grid has not created that column.
            if (gridView_Documentos.Columns["USERFILEID"] != null)
                gridView_Documentos.Columns["USERFILEID"].Visible = false;
        }

        private static bool TipoIncluye(string tipo, string extension)
        {
            if (string.IsNullOrEmpty(tipo) || tipo == "Todos") return true;

            var ext = (extension ?? string.Empty).ToLower();
            if (tipo == "Otros")
                return !ExtensionesPorTipo.Values.Any(x => x.Contains(ext));

            string[] extensiones;
            return ExtensionesPorTipo.TryGetValue(tipo, out extensiones) && extensiones.Contains(ext);
        }

        /// <summary>
        /// Returns 0 when no row is focused, such as in an empty grid; callers treat any id of 0 or
        /// less as nothing selected.
        /// </summary>
        private int GetSelectedUserFileId()
        {
            var row = gridView_Documentos.GetDataRow(gridView_Documentos.FocusedRowHandle);
            return row == null ? 0 : Convert.ToInt32(row["USERFILEID"]);
        }
        #endregion

        #region Eventos
        private void BtnAgregarClick(object sender, EventArgs e)
        {
            if (openFileDialog_Documento.ShowDialog() != DialogResult.OK) return;

            var fileName = openFileDialog_Documento.FileName;
            var extension = Path.GetExtension(fileName);
            // The dialog filter only limits what is listed, so a typed name with another extension
            // is checked again here before anything is stored.
            if (!_userFileService.UserFileHasValidFormat(extension))
            {
                XtraMessageBox.Show(string.Format("El archivo seleccionado no tiene un formato válido. Los formatos válidos son: {0}", string.Join(", ", _userFileService.GetValidExtensions())), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            AgregarDocumento(fileName);
        }

        /// <summary>
        /// Stores a copy of the file under the patient; the name typed in the form is used, or the
        /// file's own name when none was typed.
        /// </summary>
        public void AgregarDocumento(string fileName)
        {
            try
            {
                // A blank or whitespace-only name falls back to the file's name; for example,
                // "C:\Estudios\Informe.pdf" is stored as "Informe".
                var nombre = (textEdit_Nombre.Text ?? string.Empty).Trim();
                var userFile = new UserFile
                {
                    PacienteId = _paciente.Id,
                    Nombre = nombre == string.Empty ? Path.GetFileNameWithoutExtension(fileName) : nombre,
                    NombreOriginal = fileName,
                    Notas = textEdit_Notas.Text
                };
                // The form fields are cleared and the list reloaded only after Save returns. If
                // Save fails, the typed name and notes stay so the user can retry.
                _userFileService.Save(userFile);

                textEdit_Nombre.Text = string.Empty;
                textEdit_Notas.Text = string.Empty;
                LoadDocumentos();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(string.Format("Un error se ha producido al agregar el documento.\n\n{0}", ex.Message), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BtnAbrirClick(object sender, EventArgs e)
        {
            AbrirDocumento();
        }

        private void GridControlDocumentosDoubleClick(object sender, EventArgs e)
        {
            AbrirDocumento();
        }

        /// <summary>
        /// Shared by the Abrir button and a double click on the grid, so both open the file the
        /// same way.
        /// </summary>
        private void AbrirDocumento()
        {
            var id = GetSelectedUserFileId();
            if (id <= 0) return;

            var path = _userFileService.GetFile(id);
            // Checking that the stored copy exists gives a clear warning instead of a failed
            // start. The message may show an empty path when the service returned none.
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                XtraMessageBox.Show(string.Format("El archivo '{0}' NO existe ó no ha sido encontrado.", path), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                // Starting a document path opens it with the program the system associates with
                // its extension; a missing association or a start failure lands in the catch.
                Process.Start(path);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(string.Format("Un error se ha producido al abrir el archivo {0}.\n\n{1}", path, ex.Message), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BtnEliminarClick(object sender, EventArgs e)
        {
            var id = GetSelectedUserFileId();
            if (id <= 0) return;

            // The row is fetched to name the document in the confirmation and to hand the same
            // object to Remove. This call sits outside the try, so its failures are not caught
            // here.
            var userFile = _userFileService.Get(id);
            var dr = XtraMessageBox.Show(string.Format("¿Desea eliminar el documento '{0}' del expediente?", userFile.Nombre), "Mensaje del Sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr != DialogResult.Yes) return;

            try
            {
                _userFileService.Remove(userFile);
                // The list is refreshed only when Remove succeeds, so a failed delete leaves the
                // row visible.
                LoadDocumentos();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(string.Format("Un error se ha producido al eliminar el documento {0}.\n\n{1}", userFile.Nombre, ex.Message), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ComboBoxEditTipoSelectedIndexChanged(object sender, EventArgs e)
        {
            if (_paciente == null) return;
            LoadDocumentos();
        }
        #endregion
    }
}
