/*
 * Centro de Reportes: lista las categorías de reportes y los reportes de la categoría elegida
 * (de DevExpressReportService y de DynamicReportService, el de la Gestión Diaria en CSV), muestra
 * los filtros que pide cada reporte (paciente o todos los pacientes del médico; periodo) y genera
 * el reporte elegido con RunReport del servicio que maneja su tipo. Un reporte que se escribe en
 * un archivo pide dónde guardarlo (cancelar no escribe nada) y avisa qué archivo escribió.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Interface.Services.Activacion;
using CV.Interface.Services.Reports;
using CV.Services;
using CV.Services.Models.Reports;
using CV.Services.Reports;
using DevExpress.XtraEditors;

namespace CV.Interface
{
    public partial class FrmReportes : XtraForm
    {
        #region Attributes
        private readonly Usuario _usuario;
        private readonly int _medicoId;
        private readonly IList<IReportService> _reportServices;
        /// <summary>
        /// Maps each category Id to the ReportType whose service supplied it, so the selected
        /// category alone leads to the right service. If two types give the same category Id, the
        /// one read last wins.
        /// </summary>
        private readonly Dictionary<int, ReportType> _tipoDeCategoria = new Dictionary<int, ReportType>();
        private readonly PacienteService _pacienteService;
        /// <summary>
        /// Null whenever no report is selected; RunReport does nothing without it.
        /// </summary>
        private ReportCriteriaModel _filterSettings;
        /// <summary>
        /// Lets LoadPacientes fill the patient grid only once per form, however many reports ask
        /// for it.
        /// </summary>
        private bool _pacientesLoaded;
        #endregion

        #region Constructors
        public FrmReportes(Usuario usuario, int medicoId)
        {
            InitializeComponent();

            _usuario = usuario;
            _medicoId = medicoId;
            // The form subscribes to the output events of both services, so whichever one runs a
            // report uses this form's save dialog and confirmation message.
            _reportServices = new List<IReportService> { new DevExpressReportService(), new DynamicReportService(usuario.Id) };
            foreach (var reportService in _reportServices)
            {
                reportService.BeforeOutput += ReportServiceBeforeOutput;
                reportService.AfterOutput += ReportServiceAfterOutput;
            }
            // Assigned before LoadForm, because binding the category list there can raise the
            // selection events that lead to LoadPacientes.
            _pacienteService = new PacienteService();

            LoadForm();
        }
        #endregion

        #region Functionality Methods
        private void LoadForm()
        {
            groupControl_Pacientes.Visible = false;
            groupControl_Periodo.Visible = false;
            btn_Generar.Enabled = false;

            listBox_Categorias.DisplayMember = "Category";
            listBox_Categorias.ValueMember = "Id";
            var categorias = new List<ReportCategoryModel>();
            // Walks every ReportType value. First inside GetReportService throws if no service
            // returns true from CanHandle for a type, so each type needs a handler.
            foreach (ReportType tipo in Enum.GetValues(typeof(ReportType)))
            {
                foreach (var categoria in GetReportService(tipo).GetCategorias())
                {
                    // The map is filled before DataSource is set, because binding may select the
                    // first category, and that handler looks the type up here.
                    _tipoDeCategoria[categoria.Id] = tipo;
                    categorias.Add(categoria);
                }
            }
            listBox_Categorias.DataSource = categorias;
        }

        /// <summary>
        /// El servicio que maneja el tipo de reporte dado.
        /// </summary>
        private IReportService GetReportService(ReportType tipo)
        {
            // If more than one service handles a type, the one listed first in the constructor is
            // used.
            return _reportServices.First(x => x.CanHandle(tipo));
        }

        /// <summary>
        /// El servicio que maneja el tipo de los reportes de la categoría elegida.
        /// </summary>
        private IReportService GetReportService()
        {
            // Requires a selected category; callers reach this only after checking that a category
            // or a report is selected.
            var categoria = (ReportCategoryModel)listBox_Categorias.SelectedItem;
            return GetReportService(_tipoDeCategoria[categoria.Id]);
        }

        private void LoadReportes()
        {
            var categoria = listBox_Categorias.SelectedItem as ReportCategoryModel;

            // Clearing the source first drops the previous category's reports before the member
            // names are set for the new list.
            listBox_Reportes.DataSource = null;
            listBox_Reportes.DisplayMember = "Name";
            listBox_Reportes.ValueMember = "Id";

            if (categoria != null)
                listBox_Reportes.DataSource = GetReportService().GetByCategoriaId(categoria.Id).ToList();

            // Refreshes the filters for whichever report the new list selects, or clears them when
            // the list is empty.
            LoadFilterSettings();
        }

        private void LoadFilterSettings()
        {
            var reporte = listBox_Reportes.SelectedItem as ReportModel;

            // With no report selected, both filter groups are hidden and Generar is disabled.
            if (reporte == null)
            {
                _filterSettings = null;
                lbl_Descripcion.Text = string.Empty;
                groupControl_Pacientes.Visible = false;
                groupControl_Periodo.Visible = false;
                btn_Generar.Enabled = false;
                return;
            }

            // The settings decide which filter groups show and what they start with. The date
            // editors are filled even when the period group stays hidden.
            _filterSettings = GetReportService().GetFilterSettings(reporte.Id);

            lbl_Descripcion.Text = reporte.Description;

            groupControl_Pacientes.Visible = _filterSettings.PatientsFilterVisible;
            chk_TodosLosPacientes.Visible = _filterSettings.AllPatientsVisible;
            chk_TodosLosPacientes.Enabled = _filterSettings.AllPatientsEnabled;
            chk_TodosLosPacientes.Checked = _filterSettings.AllPatientsChecked;
            txt_Buscar.Text = _filterSettings.SearchText;

            groupControl_Periodo.Visible = _filterSettings.OtherFiltersVisible;
            dateEdit_Desde.DateTime = _filterSettings.StartDate;
            dateEdit_Hasta.DateTime = _filterSettings.EndDate;

            // Patients are loaded only when a report first shows the patient filter.
            if (_filterSettings.PatientsFilterVisible)
                LoadPacientes();

            btn_Generar.Enabled = true;
        }

        /// <summary>
        /// Carga los pacientes del médico (la primera vez que un reporte los pide).
        /// </summary>
        private void LoadPacientes()
        {
            if (_pacientesLoaded)
                return;

            var medico = new MedicoService().Get(_medicoId);
            var activacionService = new ActivacionUiService();
            // Fetches the search list, capped at the number of expedientes given by
            // ActivacionUiService, then keeps only the rows whose MEDICOID equals this form's
            // médico.
            var dataset = _pacienteService.GetSearchList(medico.Id, activacionService.GetMaxNoOfExpedientes());
            var pacientes = dataset.dt_paciente_search;

            // Clone copies the schema without any rows, so the grid gets a new table that holds
            // just the filtered rows.
            var table = pacientes.Clone();

            foreach (var row in pacientes.Select("MEDICOID = " + _medicoId))
                table.ImportRow(row);

            gridControl_Pacientes.DataSource = table;

            // Every column is hidden first, so only the four set up below are shown; those column
            // names must exist in the search table.
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in gridView_Pacientes.Columns)
                column.Visible = false;

            gridView_Pacientes.Columns["EXPEDIENTENO"].Caption = "Exp. No.";
            gridView_Pacientes.Columns["EXPEDIENTENO"].Visible = true;
            gridView_Pacientes.Columns["NOMBRE"].Caption = "Nombre";
            gridView_Pacientes.Columns["NOMBRE"].Visible = true;
            gridView_Pacientes.Columns["APELLIDO"].Caption = "Apellido Paterno";
            gridView_Pacientes.Columns["APELLIDO"].Visible = true;
            gridView_Pacientes.Columns["APELLIDO"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            gridView_Pacientes.Columns["SEGUNDOAPELLIDO"].Caption = "Apellido Materno";
            gridView_Pacientes.Columns["SEGUNDOAPELLIDO"].Visible = true;

            _pacientesLoaded = true;
        }

        private void SetFilter()
        {
            var search = txt_Buscar.Text;

            // A blank search clears the grid filter; otherwise PacienteService builds the filter
            // string from the text.
            gridView_Pacientes.ActiveFilterString = string.IsNullOrWhiteSpace(search)
                ? string.Empty
                : _pacienteService.GetDataGridStringFilter(search);
        }

        private int GetSelectedPacienteId()
        {
            var row = gridView_Pacientes.GetDataRow(gridView_Pacientes.FocusedRowHandle);

            // Returns 0 when no row is focused, and RunReport treats that as no patient chosen.
            return row == null ? 0 : Convert.ToInt32(row["PACIENTEID"]);
        }

        private void RunReport()
        {
            var reporte = listBox_Reportes.SelectedItem as ReportModel;

            if (reporte == null || _filterSettings == null)
                return;

            var request = new RunReportRequest(reporte.Id, _usuario.Id, _medicoId);

            if (_filterSettings.PatientsFilterVisible && !(chk_TodosLosPacientes.Visible && chk_TodosLosPacientes.Checked))
            {
                request.PacienteId = GetSelectedPacienteId();

                if (request.PacienteId <= 0)
                {
                    XtraMessageBox.Show("Seleccione un paciente.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            // When the period group is hidden, the dates from the settings are used. Otherwise the
            // editors' dates are used with the time stripped, so picking the same day for Desde
            // and Hasta gives two equal dates.
            request.StartDate = _filterSettings.OtherFiltersVisible ? dateEdit_Desde.DateTime.Date : _filterSettings.StartDate;
            request.EndDate = _filterSettings.OtherFiltersVisible ? dateEdit_Hasta.DateTime.Date : _filterSettings.EndDate;

            // Equal dates pass; only a start date after the end date is rejected, before anything
            // runs.
            if (request.StartDate > request.EndDate)
            {
                XtraMessageBox.Show("La fecha inicial debe ser anterior o igual a la fecha final.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            Cursor = Cursors.WaitCursor;

            // The finally restores the cursor even when RunReport throws, but the exception itself
            // is not caught here.
            try
            {
                GetReportService().RunReport(request);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        #endregion

        #region Events
        private void ListBoxCategoriasSelectedIndexChanged(object sender, EventArgs e)
        {
            LoadReportes();
        }

        private void ListBoxReportesSelectedIndexChanged(object sender, EventArgs e)
        {
            LoadFilterSettings();
        }

        private void TxtBuscarEditValueChanged(object sender, EventArgs e)
        {
            SetFilter();
        }

        /// <summary>
        /// Double-clicking a report runs it with the current filters, the same as pressing Generar.
        /// </summary>
        private void ListBoxReportesDoubleClick(object sender, EventArgs e)
        {
            RunReport();
        }

        private void BtnGenerarClick(object sender, EventArgs e)
        {
            RunReport();
        }

        private void BtnCerrarClick(object sender, EventArgs e)
        {
            Close();
        }

        private void ReportServiceBeforeOutput(object sender, BeforeOutputEventArgs e)
        {
            using (var dialog = new SaveFileDialog
            {
                Filter = "Archivo CSV (*.csv)|*.csv",
                FileName = e.FileName,
                InitialDirectory = e.InitialDirectory
            })
            {
                // Only OK sets OutputPath. The suggested name and folder come from the service
                // through the event arguments.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    e.OutputPath = dialog.FileName;
            }
        }

        private void ReportServiceAfterOutput(object sender, AfterOutputEventArgs e)
        {
            // Shows the file that the service reports it wrote.
            XtraMessageBox.Show(string.Format("El reporte ha sido guardado en el archivo:\n\n{0}", e.OutputFile), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion
    }
}
