/*
 * Shows a patient search dialog. The constructor starts a background load of the user's patient
 * rows, and when the load completes the grid is bound and captioned, the totals are shown and
 * searching is enabled. Under 4000 rows the grid filters on every keystroke; at 4000 or more a
 * search button applies the filter and becomes the Enter key target. Each focus change copies the
 * row's patient and doctor ids into the public properties and loads the photo. The flags
 * _formCompletedLoading and _moveToFirstRow control when focus changes select a row and when the
 * photo is loaded.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Data.DataSets;
using CV.Interface.Services;
using CV.Interface.Services.Activacion;
using CV.Services;
using DevExpress.XtraEditors;

namespace CV.Interface.Pacientes
{
    public partial class FrmSearch : XtraForm
    {
        /// <summary>
        /// Set by SelectPaciente from the focused row, or 0 when no row is focused; read it after
        /// the dialog returns OK.
        /// </summary>
        public int SelectedPacienteId { get; set; }
        public int SelectedMedicoId { get; set; }
        /// <summary>
        /// Row count taken right after binding and before any filter. It decides the search mode.
        /// </summary>
        private int _numberOfTotalRecords;
        private readonly PacienteService _pacienteService;
        /// <summary>
        /// Stays false until the load has completed, so focus changes raised while the grid is
        /// being bound select nothing.
        /// </summary>
        private bool _formCompletedLoading;
        /// <summary>
        /// Example: 3999 rows keep live filtering, while 4000 rows switch to button-driven search.
        /// </summary>
        private const int ImprovedSearchthreshold = 4000;
        private bool _useImprovedSearch;
        /// <summary>
        /// True only during the initial move to the first row. The selection is then recorded but
        /// no photo is loaded.
        /// </summary>
        private bool _moveToFirstRow;

        public FrmSearch(Usuario usuario)
        {
            InitializeComponent();
            BrandUi();
            _pacienteService = new PacienteService();
            // RunWorkerCompleted is posted back to this UI thread, so it cannot run before the
            // constructor returns. LoadForm's disabling therefore always happens before the
            // re-enabling in LoadPacientesAsyncCompleted.
            LoadPacientesAsync(usuario.Id);
            LoadForm(usuario);
        }

        public void LoadForm(Usuario usuario)
        {
            txtEdit_Search.Enabled = false;
            btn_Aceptar.Enabled = false;
            // Attached in code instead of in the designer file; GridViewFocusRowChange still
            // ignores events until loading completes.
            gridView_Pacientes.FocusedRowChanged += GridViewPacientesFocusedRowChanged;
        }

        private void LoadPacientesAsync(int usuarioId)
        {
            // The user id is passed as the worker argument and unboxed in
            // BackgroundWorkerSearchPacienteDoWork.
            backgroundWorker_SearchPaciente.RunWorkerAsync(usuarioId);
        }

        private void LoadPacientesAsyncCompleted(ds_paciente dataset)
        {
            BindPacientesGrid(dataset);
            // Must follow binding because it reads the grid's RowCount to set the total.
            LoadDefaults();
            txtEdit_Search.Enabled = true;
            btn_Aceptar.Enabled = true;
            txtEdit_Search.Focus();
            // Decided once from the unfiltered total; reloading does not happen, so the mode stays
            // fixed for the dialog's life.
            _useImprovedSearch = _numberOfTotalRecords >= ImprovedSearchthreshold;
            DisplaySearch();
            // Set before MoveFirst so that the explicit GridViewFocusRowChange call below actually
            // selects the row.
            _formCompletedLoading = true;
            _moveToFirstRow = true;
            if (gridView_Pacientes.RowCount > 0)
            {
                gridView_Pacientes.MoveFirst();
                // Called explicitly because MoveFirst may not raise FocusedRowChanged when the
                // first row already has focus.
                GridViewFocusRowChange();
            }
            _moveToFirstRow = false;
        }

        private void DisplaySearch()
        {
            if (_useImprovedSearch)
            {
                btnSearch.Visible = true;
                // Example: the search button spans 613 to 694 px; without it the box widens to 637
                // px, from 57 to 694 px, to fill that space.
                txtEdit_Search.Size = new Size(550, 20);
                // Pressing Enter runs the search instead of opening the record.
                AcceptButton = btnSearch;
            }
            else
            {
                btnSearch.Visible = false;
                txtEdit_Search.Size = new Size(637, 20);
                AcceptButton = btn_Aceptar;
            }
        }

        private void BindPacientesGrid(ds_paciente dataset)
        {
            gridControl_Pacientes.DataSource = dataset;
            var dt = dataset.dt_paciente_search;
            // DataSource together with DataMember binds the grid to the dt_paciente_search table
            // within the dataset.
            gridControl_Pacientes.DataMember = dt.TableName;
            var pacienteId = dt.PACIENTEIDColumn.ColumnName;
            gridView_Pacientes.Columns[pacienteId].Caption = "No.";
            gridView_Pacientes.Columns[pacienteId].Width = 25;

            var expediente = dt.EXPEDIENTENOColumn.ColumnName;
            gridView_Pacientes.Columns[expediente].Caption = "Exp. No.";
            gridView_Pacientes.Columns[expediente].Width = 35;

            var nombre = dt.NOMBREColumn.ColumnName;
            gridView_Pacientes.Columns[nombre].Caption = "Nombre";
            gridView_Pacientes.Columns[nombre].Width = 70;
            gridView_Pacientes.Columns[nombre].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;

            var segundoNombre = dt.SEGUNDONOMBREColumn.ColumnName;
            gridView_Pacientes.Columns[segundoNombre].Caption = "Segundo Nombre";
            gridView_Pacientes.Columns[segundoNombre].Width = 70;

            var apellidoPaterno = dt.APELLIDOColumn.ColumnName;
            gridView_Pacientes.Columns[apellidoPaterno].Caption = "Apellido Paterno";
            gridView_Pacientes.Columns[apellidoPaterno].Width = 70;
            gridView_Pacientes.Columns[apellidoPaterno].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;

            var apellidoMaterno = dt.SEGUNDOAPELLIDOColumn.ColumnName;
            gridView_Pacientes.Columns[apellidoMaterno].Caption = "Apellido Materno";
            gridView_Pacientes.Columns[apellidoMaterno].Width = 70;
            gridView_Pacientes.Columns[apellidoMaterno].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;

            var fechaDeNacimiento = dt.FECHADENACIMIENTOColumn.ColumnName;
            gridView_Pacientes.Columns[fechaDeNacimiento].Caption = "Fecha de Nacimiento";
            gridView_Pacientes.Columns[fechaDeNacimiento].Width = 70;

            gridView_Pacientes.Columns["MEDICO"].Caption = "Médico";
            gridView_Pacientes.Columns["MEDICO"].Width = 60;

            var telefono = dt.TELEFONOCASAColumn.ColumnName;
            gridView_Pacientes.Columns[telefono].Caption = "Teléfono";
            gridView_Pacientes.Columns[telefono].Width = 45;

            var noSeguroSocial = dt.SEGUROSOCIALColumn.ColumnName;
            gridView_Pacientes.Columns[noSeguroSocial].Caption = "No. Seguro Social";
            gridView_Pacientes.Columns[noSeguroSocial].Width = 45;

            var medicoId = dt.MEDICOIDColumn.ColumnName;
            var fotoPath = dt.FOTOARCHIVOColumn.ColumnName;

            // Hidden columns remain in the data rows, so SelectPaciente can still read PACIENTEID,
            // MEDICOID and FOTOARCHIVO.
            gridView_Pacientes.Columns[pacienteId].Visible = false;
            gridView_Pacientes.Columns[medicoId].Visible = false;
            gridView_Pacientes.Columns[fotoPath].Visible = false;
            gridView_Pacientes.Columns[telefono].Visible = false;
        }

        private void SelectPaciente()
        {
            // When no row is focused, for example after a filter leaves zero rows, GetDataRow
            // returns null.
            var dataRow = gridView_Pacientes.GetDataRow(gridView_Pacientes.FocusedRowHandle);
            if (dataRow != null)
            {
                SelectedPacienteId = Convert.ToInt32(dataRow["PACIENTEID"]);
                SelectedMedicoId = Convert.ToInt32(dataRow["MEDICOID"]);
                var fotoArchivo = dataRow["FOTOARCHIVO"].ToString();

                if (!_moveToFirstRow)
                    LoadFoto(SelectedPacienteId, fotoArchivo);
            }
            else
            {
                // Only the patient id is set to 0; SelectedMedicoId keeps its last value.
                SelectedPacienteId = 0;
            }
        }

        private void LoadFoto(int pacienteId, string fotoArchivo)
        {
            string path;

            // In improved mode the path comes from the file name stored in the row; otherwise the
            // service looks it up by patient id. An empty result clears the picture.
            if (_useImprovedSearch)
                path = _pacienteService.GetPictureFullPath(fotoArchivo);
            else
                path = _pacienteService.GetPictureFullPath(pacienteId);

            if (string.IsNullOrEmpty(path))
            {
                picEdit_Paciente.Image = null;
                return;
            }

            LoadFoto2(path);
        }

        private void LoadFoto2(string fullPath)
        {
            Image image;
            // FileShare.ReadWrite lets the file open even while another handle has it open for
            // writing.
            using (var fileStream = File.Open(fullPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var loaded = Image.FromStream(fileStream))
            {
                // Copied into a new Bitmap because an image from Image.FromStream needs its stream
                // open, and the stream closes when the using block ends.
                image = new Bitmap(loaded);
            }
            var previous = picEdit_Paciente.Image;
            picEdit_Paciente.Image = image;
            // The old image is disposed only after it has been replaced, so the control never
            // holds a disposed image.
            previous?.Dispose();
        }

        private void SetFilter()
        {
            var textToFilter = txtEdit_Search.Text;
            // The service turns the typed text into a grid filter expression; an empty result
            // means the filter is cleared.
            var filter = _pacienteService.GetDataGridStringFilter(textToFilter);

            if (!string.IsNullOrEmpty(filter))
            {
                gridView_Pacientes.ActiveFilterString = filter;
                // The filter moves focus, so the new focused row is selected and its photo loaded.
                SelectPaciente();
            }
            else
            {
                gridView_Pacientes.ActiveFilter.Clear();
            }
        }

        private void UpdateNumberOfPacientes()
        {
            var recordsVisibles = gridView_Pacientes.RowCount;
            // Formatted with thousands separators, for example 4000 becomes "4,000" in an English
            // culture.
            label_NoOfVisibleRec.Text = $"{recordsVisibles:n0}";

            if (!_useImprovedSearch)
                return;

            // In improved mode, zero results disable opening; only BtnSearchClick enables it
            // again.
            if (recordsVisibles == 0)
                btn_Aceptar.Enabled = false;
        }

        private void GridViewFocusRowChange()
        {
            if (_formCompletedLoading)
                SelectPaciente();
        }

        private void BrandUi() => Icon = BrandingService.Icon;

        private void LoadDefaults()
        {
            // Runs before any filter is applied, so the visible count starts equal to the total.
            _numberOfTotalRecords = gridView_Pacientes.RowCount;
            label_NoOfTotalRec.Text = $"{_numberOfTotalRecords:n0}";
            label_NoOfVisibleRec.Text = $"{_numberOfTotalRecords:n0}";
        }

        private void GridControlPacientesDoubleClick(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal dialog with OK, just as the accept button does.
            DialogResult = DialogResult.OK;
        }

        private void GridViewPacientesFocusedRowChanged(object sender, EventArgs e)
        {
            GridViewFocusRowChange();
        }

        private void TxEditSearchEditValueChanged(object sender, EventArgs e)
        {
            // In improved mode typing only edits the text; the filter is applied when the search
            // button is clicked.
            if (_useImprovedSearch)
                return;

            SetFilter();
        }

        private void GridViewPacientesMouseDown(object sender, MouseEventArgs e)
        {
            if (!(sender is DevExpress.XtraGrid.Views.Grid.GridView view))
                return;
            var info = view.CalcHitInfo(e.Location);
            if (info.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.ColumnFilterButton)
                UpdateNumberOfPacientes();

            if (info.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.FilterPanelCloseButton)
            {
                // Clearing the text in live mode raises EditValueChanged, and SetFilter then
                // clears the grid filter too.
                txtEdit_Search.Text = string.Empty;
                UpdateNumberOfPacientes();
            }
        }

        private void GridViewPacientesColumnFilterChanged(object sender, EventArgs e)
        {
            UpdateNumberOfPacientes();
        }

        private void BtnSearchClick(object sender, EventArgs e)
        {
            // Enabled before filtering so that a search with zero results can disable it again
            // through UpdateNumberOfPacientes.
            btn_Aceptar.Enabled = true;
            SetFilter();
        }

        private void BackgroundWorkerSearchPacienteDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on a worker thread and touches no controls; the dataset is handed back through
            // e.Result.
            var usuarioId = (int)e.Argument;
            var activacionService = new ActivacionUiService();
            // The row limit comes from the activation service's maximum number of records.
            var dataset = _pacienteService.GetSearchList(usuarioId, activacionService.GetMaxNoOfExpedientes());
            // Unused columns are removed before binding, so the grid creates no columns for them.
            dataset.dt_paciente_search.Columns.Remove(dataset.dt_paciente_search.STATUSColumn);
            dataset.dt_paciente_search.Columns.Remove(dataset.dt_paciente_search.TELEFONOOFICINAColumn);
            dataset.dt_paciente_search.Columns.Remove(dataset.dt_paciente_search.ISDELETEDColumn);
            dataset.dt_paciente_search.Columns.Remove(dataset.dt_paciente_search.TITULOColumn);
            dataset.dt_paciente_search.Columns.Remove(dataset.dt_paciente_search.EMAILColumn);
            dataset.dt_paciente_search.Columns.Remove(dataset.dt_paciente_search.FECHADECREACIONColumn);
            dataset.dt_paciente_search.Columns.Remove("NOMBREAPELLIDOS");
            e.Result = dataset;
        }

        private void BackgroundWorkerSearchPacienteRunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // On failure the form stays in its disabled state, and only the error message is
            // shown.
            if (e.Error != null)
            {
                XtraMessageBox.Show("Un error se ha producido al cargar los pacientes.\n\n" + e.Error.Message, "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            var dataset = (ds_paciente)e.Result;
            LoadPacientesAsyncCompleted(dataset);
        }
    }
}
