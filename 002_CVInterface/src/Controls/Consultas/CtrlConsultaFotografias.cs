/*
 * Imágenes tab of FrmConsultaBasica: the photographs and images attached to the consulta
 * (Fotografia rows). An image is picked from a file with a name and notes; it waits in the list
 * until Save(consulta) adds it through FotografiaService, which copies the file into the
 * program's photo folder. The selected image is shown beside the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Data;
using CV.Services;
using DevExpress.XtraEditors;

namespace CV.Interface.Controls.Consultas
{
    public partial class CtrlConsultaFotografias : XtraUserControl
    {
        /// <summary>
        /// Set by LoadControl and Save. AgregarFotografia reads its PacienteId and Id, and uses 0
        /// for both while it is still null.
        /// </summary>
        private Consulta _consulta;
        /// <summary>
        /// Created once in the constructor. Save uses it both to add pending images and to remove
        /// flagged ones.
        /// </summary>
        private readonly FotografiaService _fotografiaService;

        /// <summary>
        /// Stored images plus the pending ones (Id 0); removed stored ones stay with IsDeleted
        /// set until Save writes them.
        /// </summary>
        private List<Fotografia> _fotografias = new List<Fotografia>();

        /// <summary>
        /// True while images added or removed here are not yet saved.
        /// </summary>
        public bool GlobalModifiedData { get; private set; }

        public CtrlConsultaFotografias()
        {
            InitializeComponent();
            _fotografiaService = new FotografiaService();
        }

        #region Load
        public void LoadControl(Consulta consulta)
        {
            _consulta = consulta;
            try
            {
                // Images already flagged as deleted on the consulta are left out, so the list
                // starts with no removed entries. The finally block clears GlobalModifiedData even
                // when loading fails.
                _fotografias = consulta.Fotografias.Where(x => x.IsDeleted == 0).ToList();
                ShowFotografias();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Un error se a producido al cargar el modulo \"Imagenes\".\n\n{0}", ex.Message), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                GlobalModifiedData = false;
            }
        }

        private void ShowFotografias()
        {
            // The grid is rebuilt from scratch after every change. INDICE holds the entry's
            // position in _fotografias, so a grid row maps back to its entity even though flagged
            // entries are skipped. For example, with three entries where the second is flagged,
            // the grid shows two rows with INDICE 0 and 2.
            var table = new DataTable("FOTOGRAFIAS");
            table.Columns.Add("INDICE", typeof(int));
            table.Columns.Add("NOMBRE", typeof(string));
            table.Columns.Add("NOTAS", typeof(string));
            table.Columns.Add("ESTADO", typeof(string));

            for (int i = 0; i < _fotografias.Count; i++)
            {
                var foto = _fotografias[i];
                if (foto.IsDeleted != 0) continue;
                table.Rows.Add(i, foto.Nombre, foto.Notas, foto.Id == 0 ? "Por guardar" : string.Empty);
            }

            gridControl_Fotografias.DataSource = table;
            // INDICE stays in the table for the lookup but is hidden from view. The null check
            // covers a view that has no such column.
            if (gridView_Fotografias.Columns["INDICE"] != null)
                gridView_Fotografias.Columns["INDICE"].Visible = false;

            // Refreshes the preview for whichever row the new data source leaves focused, or
            // clears it when the grid is empty.
            ShowSelectedFotografia();
        }

        /// <summary>
        /// The file of a stored image is in the program's photo folder; a pending one is still
        /// where it was picked from.
        /// </summary>
        private static string GetFotografiaPath(Fotografia foto)
        {
            if (foto.Id == 0)
                return foto.NombreOriginal;

            // The path is built by plain concatenation of the application path, the folder
            // constant and Archivo; no separator is added here.
            return new CvSecurity().GetApplicationPath() + Functions.ConstFotografiaFolder + foto.Archivo;
        }

        private Fotografia GetSelectedFotografia()
        {
            var row = gridView_Fotografias.GetDataRow(gridView_Fotografias.FocusedRowHandle);
            // GetDataRow gives null when no row is focused, for example on an empty grid, and the
            // method then returns null.
            return row == null ? null : _fotografias[Convert.ToInt32(row["INDICE"])];
        }

        private void ShowSelectedFotografia()
        {
            // The old bitmap is detached from the control before it is disposed, so the control
            // never holds a disposed image.
            var old = pictureEdit_Fotografia.Image;
            pictureEdit_Fotografia.Image = null;
            if (old != null) old.Dispose();

            var foto = GetSelectedFotografia();
            if (foto == null) return;

            var path = GetFotografiaPath(foto);
            // A missing file just leaves the preview empty, with no message.
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) return;

            try
            {
                // The picture is copied into a new Bitmap inside the using blocks. The file is
                // then closed and unlocked, and the shown image no longer depends on the stream.
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                using (var image = Image.FromStream(stream))
                {
                    pictureEdit_Fotografia.Image = new Bitmap(image);
                }
            }
            catch (ArgumentException)
            {
                // No es una imagen que se pueda mostrar.
            }
        }
        #endregion

        #region Save
        public void Save(Consulta consulta)
        {
            _consulta = consulta;

            // The folder is created before any service save. CreateDirectory does nothing if it
            // already exists.
            Directory.CreateDirectory(new CvSecurity().GetApplicationPath() + Functions.ConstFotografiaFolder);

            foreach (var foto in _fotografias)
            {
                // Pending images get the consulta's ids here, because the consulta may not have
                // had its Id yet when they were added. Removed pending images were already taken
                // out of the list, so only stored ones (Id > 0) that carry IsDeleted reach Remove.
                if (foto.Id == 0 && foto.IsDeleted == 0)
                {
                    foto.PacienteId = consulta.PacienteId;
                    foto.ConsultaId = consulta.Id;
                    _fotografiaService.Save(foto);
                }
                else if (foto.Id > 0 && foto.IsDeleted != 0)
                {
                    _fotografiaService.Remove(foto);
                }
            }

            // Flagged entries are dropped once written. The consulta gets its own copy of the
            // list, so later edits here don't touch it until the next Save.
            _fotografias = _fotografias.Where(x => x.IsDeleted == 0).ToList();
            consulta.Fotografias = _fotografias.ToList();
            ShowFotografias();

            GlobalModifiedData = false;
        }
        #endregion

        #region Imagenes
        /// <summary>
        /// Adds the image in the given file to the list, to be saved with the consulta.
        /// </summary>
        public void AgregarFotografia(string fileName)
        {
            // An empty or missing path is ignored without a message.
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
                return;

            var nombre = textEdit_Nombre.Text.Trim();
            // The new entry keeps Id 0, which marks it as pending. A blank Nombre falls back to
            // the file name without its extension; for example, C:\fotos\rx.jpg gives "rx".
            _fotografias.Add(new Fotografia
            {
                PacienteId = _consulta == null ? 0 : _consulta.PacienteId,
                ConsultaId = _consulta == null ? 0 : _consulta.Id,
                Nombre = string.IsNullOrEmpty(nombre) ? Path.GetFileNameWithoutExtension(fileName) : nombre,
                NombreOriginal = fileName,
                Notas = textEdit_Notas.Text.Trim()
            });

            textEdit_Nombre.Text = string.Empty;
            textEdit_Notas.Text = string.Empty;

            GlobalModifiedData = true;
            ShowFotografias();
        }

        private void EliminarFotografia()
        {
            var row = gridView_Fotografias.GetDataRow(gridView_Fotografias.FocusedRowHandle);
            if (row == null) return;

            var dr = XtraMessageBox.Show("¿Desea eliminar la imagen seleccionada?", "Mensaje del Sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr != DialogResult.Yes) return;

            var indice = Convert.ToInt32(row["INDICE"]);
            var foto = _fotografias[indice];
            // A pending image is removed from the list outright. ShowFotografias then renumbers
            // INDICE, so the shifted positions leave no stale indices. A stored image is only
            // flagged, and Save removes it through the service.
            if (foto.Id == 0)
                _fotografias.RemoveAt(indice);
            else
                foto.IsDeleted = 1;

            GlobalModifiedData = true;
            ShowFotografias();
        }
        #endregion

        #region Events
        private void BtnAgregarClick(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog
            {
                Title = "Seleccionar Imagen",
                Filter = "Imágenes|*.jpg;*.jpeg;*.png;*.bmp;*.gif|Todos los archivos|*.*",
                CheckFileExists = true
            })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    AgregarFotografia(dialog.FileName);
                }
            }
        }

        private void BtnEliminarClick(object sender, EventArgs e)
        {
            EliminarFotografia();
        }

        private void GridViewFotografiasFocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            ShowSelectedFotografia();
        }
        #endregion
    }
}
