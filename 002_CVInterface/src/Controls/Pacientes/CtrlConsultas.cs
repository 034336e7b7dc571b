/*
 * Shows a patient's consultations in a grid, with a read-only summary of the focused one, and lets
 * the user open, add or delete consultations. CtrlConsultasInit must be called first, because it
 * stores the patient and user in fields that every later handler reads. It then loads the list and
 * initializes the embedded next-appointment control. Loading binds the grid to data from
 * ConsultaBasicaService, sorts it newest first and focuses the top row. Each focus change fetches
 * that consultation again by id and fills the memo editors, and adding or deleting a consultation
 * reloads the grid.
 */
namespace CV.Interface.Controls.Pacientes
{
    using CV.Core.Entities;
    using CV.Core.Helper;
    using CV.Data.DataSets;
    using CV.Interface.Consultas;
    using CV.Services;
    using CV.Services.Interfaces;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraLayout;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public class CtrlConsultas : XtraUserControl
    {
        /// <summary>
        /// Within this class it is only assigned false, at the end of CtrlConsultasInit; it is
        /// public so other code can read or change it.
        /// </summary>
        public bool GlobalModifiedData;

        /// <summary>
        /// These four fields stay null until CtrlConsultasInit runs, and the button handlers read
        /// them, so clicking before initialization fails on _paciente or _usuario.
        /// </summary>
        private Paciente _paciente = null;
        private Usuario _usuario = null;
        private Recepcionista _recepcionista = null;
        private Medico _medico = null;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private GroupControl gc_Consultas;
        private LayoutControl layoutControl2;
        private GridControl gridControl_ListaConsultas;
        private GridView gridView_Consultas;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem1;
        private SimpleButton btn_VerDetalles;
        private LayoutControlItem layoutControlItem3;
        private GroupControl gc_Resumen;
        private LayoutControlItem layoutControlItem4;
        private LayoutControl layoutControl3;
        private MemoEdit memoEdit_Diagnostico;
        private MemoEdit memoEdit_Sintomas;
        private MemoEdit memoEdit_Motivo;
        private LayoutControlGroup layoutControlGroup3;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;
        private MemoEdit memoEdit_Terapeutica;
        private LayoutControlItem layoutControlItem8;
        private SimpleButton btn_DeleteConsultaBasica;
        private LayoutControlItem layoutControlItem9;
        private EmptySpaceItem emptySpaceItem2;
        private SimpleButton btn_AgregarConsulta;
        private LayoutControlItem layoutControlItem10;
        private MemoEdit memoEdit_Tratamiento;
        private LayoutControlItem layoutControlItem13;
        private LayoutControlItem layoutControlItem12;
        private LayoutControlItem layoutControlItem11;
        private MemoEdit memoEdit_SignosVitales;
        private LayoutControlItem layoutControlItem14;
        private GroupControl groupControl1;
        private LayoutControlItem layoutControlItem15;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControl layoutControl4;
        private CtrlNextAppointment ctrlNextAppointment1;
        private LayoutControlGroup Root;
        private LayoutControlItem layoutControlItem16;

        /// <summary>
        /// Only builds the controls; no data is loaded until CtrlConsultasInit is called.
        /// </summary>
        public CtrlConsultas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Inicializa el control que visualizar{ y administrar{ las Consultas de un paciente.
        /// </summary>
        /// <param name="usuario">Entidad [Usuario]</param>
        /// <param name="paciente">Entidad [Paciente]</param>
        public void CtrlConsultasInit(Usuario usuario, Paciente paciente)
        {
            _paciente = paciente;
            SetUser(usuario);

            LoadConsultasList(paciente.Id);

            // The user's Id is passed as well as the user object, together with the patient's Id.
            ctrlNextAppointment1.CtrlNextAppointmentInit(usuario, usuario.Id, paciente.Id);

            // Cleared last, after the list and appointment control are loaded.
            GlobalModifiedData = false;
        }

        /// <summary>
        /// Both casts use `as`, so each field is null when the user is not of that type;
        /// BtnAgregarConsultaClick checks _recepcionista to decide where the doctor id comes from.
        /// </summary>
        private void SetUser(Usuario usuario)
        {
            _usuario = usuario;
            _medico = usuario as Medico;
            _recepcionista = usuario as Recepcionista;
        }

        //--------------------------------------------------------------------------------//
        //--------------------------------------------------------------------------------//
        //---------------------------------LISTA DE CONSULTAS-----------------------------//

        /// <summary>
        /// Cargar el listado de todas las Consultas del Paciente.
        /// </summary>
        /// <param name="pacienteId">Int{ [Id] del Paciente.</param>
        public void LoadConsultasList(int pacienteId)
        {
            // Búsqueda de todas las consultas del Paciente.
            IConsultaBasicaService consultaBasicaService = new ConsultaBasicaService();
            // The two zero arguments are passed as they are; the result is bound below through its
            // table dt_tbl_consulta_search.
            var dataSource = consultaBasicaService.GetConsultaList(pacienteId, 0, 0);

            gridControl_ListaConsultas.DataSource = dataSource;
            gridControl_ListaConsultas.DataMember = "dt_tbl_consulta_search";

            // These column names must match columns of dt_tbl_consulta_search, because the grid
            // generates its columns from the bound table.
            gridView_Consultas.Columns["CONSULTAID"].Caption = "No.";
            gridView_Consultas.Columns["CONSULTAID"].Width = 25;
            gridView_Consultas.Columns["CONSULTAID"].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;

            gridView_Consultas.Columns["NOMBREMEDICO"].Caption = "Nombre del Médico";
            gridView_Consultas.Columns["NOMBREMEDICO"].Width = 75;

            gridView_Consultas.Columns["FECHADECONSULTA"].Caption = "Fecha";
            gridView_Consultas.Columns["FECHADECONSULTA"].Width = 55;


            // CONSULTAID is hidden but stays in the bound row, which is where GetSelectedConsulta
            // reads the id from.
            gridView_Consultas.Columns["CONSULTAID"].Visible = false;
            gridView_Consultas.Columns["PACIENTEID"].Visible = false;
            gridView_Consultas.Columns["NOMBREPACIENTE"].Visible = false;
            gridView_Consultas.Columns["MEDICOID"].Visible = false;
            gridView_Consultas.Columns["MOTIVOCONSULTA"].Visible = false;
            gridView_Consultas.Columns["FECHADECREACION"].Visible = false;
            gridView_Consultas.Columns["ISDELETED"].Visible = false;

            // Sorting by date descending puts the most recent consultation at row handle 0, the
            // row GridSelectFirstRow focuses.
            gridView_Consultas.Columns["FECHADECONSULTA"].SortOrder = ColumnSortOrder.Descending;
            // After focusing, the summary is refreshed by a direct call, so it is updated even
            // when the focused handle ends up unchanged and FocusedRowChanged does not fire.
            gridView_Consultas.BestFitColumns();
            
            // Seleccionar por defecto la primera row.
            GridSelectFirstRow();

            // Cambiar los datos mostrados en el control.
            GridViewFocusRowChanged();
        }

        /// <summary>
        /// Seleccionar por defecto la primera row seg{n la fecha m{s reciente.
        /// </summary>
        private void GridSelectFirstRow()
        {
            // Setting FocusedRowHandle raises FocusedRowChanged, which runs
            // GridViewFocusRowChanged and a service call; the empty catch swallows any exception
            // from that chain.
            try
            {
                // With an empty grid the handle stays -1, GetDataRow yields no row, and
                // GetSelectedConsulta returns 0, which clears the summary.
                gridView_Consultas.FocusedRowHandle = -1;
                if (gridView_Consultas.RowCount > 0)
                {
                    gridView_Consultas.FocusedRowHandle = 0;
                }
            }
            catch { }
        }

        /// <summary>
        /// Obtener el ConsultaId de la row seleccionada.
        /// </summary>
        /// <returns></returns>
        private int GetSelectedConsulta()
        {
            // 0 means "no selection"; every caller treats an id <= 0 as nothing to act on.
            int id = 0;
            DataRow row = gridView_Consultas.GetDataRow(gridView_Consultas.FocusedRowHandle);
            if (row != null)
            {
                // Convert.ToInt32 throws if the cell holds DBNull, so this relies on every listed
                // row having an id.
                id = Convert.ToInt32(row["CONSULTAID"]);
            }
            return id;
        }

        /// <summary>
        /// Eliminar una Consulta seleccionada y actualizar la lista.
        /// </summary>
        /// <param name="consultaId">Int{ Id de la Consulta.</param>
        private void DeleteConsulta(int consultaId)
        {
            // Covers the 0 that GetSelectedConsulta returns when no row is focused.
            if (consultaId <= 0) return;

            // Any answer other than Yes, including closing the box, leaves the consultation
            // untouched.
            if (MessageBox.Show(string.Format("¿Esta seguro que desea eliminar la Consulta seleccionada? (Consulta {0})", consultaId),
                "Mensaje del Sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            var service = new ConsultaBasicaService();
            // The entity is loaded first because Remove takes the entity, not the id.
            var entityConsulta = service.Get(consultaId);
            service.Remove(entityConsulta);

            // Cargar de nuevo la lista de Consultas
            LoadConsultasList(_paciente.Id);
        }

        /// <summary>
        /// Evento que ejecuta los Detalles de la Consulta seleccionada.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnVerDetallesClick(object sender, EventArgs e)
        {
            LoadConsulta();
        }

        /// <summary>
        /// Shared by the Ver Detalles button and a double-click on the grid. For consultation 12
        /// the window title becomes "Consulta No. 12 - " followed by the patient's NombreApellido.
        /// </summary>
        private void LoadConsulta()
        {
            // Obtener el [Id] de la Consulta.
            int consultaId = GetSelectedConsulta();

            if (consultaId <= 0)
                return;

            // String name with respective posfijo.
            string nombre = string.Format("Consulta No. {0} - {1}", consultaId, _paciente.NombreApellido);

            // Rerefencia al MainForm Padre.
            var newMainForm = (MainForm)this.Parent.Parent.Parent.Parent.FindForm();

            // The main form is reached by walking four parents up and calling FindForm; when
            // OpenNewForm returns false, no detail window is created.
            if (!newMainForm.OpenNewForm(newMainForm, "FrmConsultaBasica", nombre))
                return;

            // Abrir una nueva forma tipo MDI con el detalle.
            var form = new FrmConsultaBasica(_usuario, _paciente, consultaId) { MdiParent = newMainForm };
            // Shown non-modally as an MDI child; the grid is not reloaded here, so edits made in
            // that window do not appear until the next reload.
            form.Show();
        }

        /// <summary>
        /// Evento que escucha los cambios de Focus de las Rows.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridViewFocusRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Delegates to the parameterless overload so LoadConsultasList can run the same
            // refresh without event arguments.
            GridViewFocusRowChanged();
        }

        /// <summary>
        /// Handle que escucha cuando se cambia la selección de la Row del Grid.
        /// </summary>
        private void GridViewFocusRowChanged()
        {
            int consultaId = GetSelectedConsulta();
            // With no valid selection all six editors are emptied, so no summary from a previous
            // patient or deleted row is left on screen.
            if (consultaId <= 0)
            {
                memoEdit_Motivo.Text       = string.Empty;
                memoEdit_Sintomas.Text     = string.Empty;
                memoEdit_Diagnostico.Text  = string.Empty;
                memoEdit_Terapeutica.Text  = string.Empty;
                memoEdit_Tratamiento.Text  = string.Empty;
                memoEdit_SignosVitales.Text = string.Empty;
                return;
            }

            // Every focus change makes a fresh service call for the full consultation, because the
            // grid rows carry only the list columns.
            var service = new ConsultaBasicaService();
            var entity = service.Get(consultaId);

            memoEdit_Motivo.Text       = entity.MotivoConsulta;
            memoEdit_Sintomas.Text     = entity.Sintomas;
            memoEdit_Diagnostico.Text  = entity.Diagnostico;
            memoEdit_Terapeutica.Text  = entity.TerapeuticaResumen;
            memoEdit_Tratamiento.Text  = entity.Tratamiento;
            // Vital signs are not a single stored text; they are composed from the numeric fields.
            memoEdit_SignosVitales.Text = SignosVitalesSummary(entity);
        }

        /// <summary>
        /// Evento que Borra o elimina un registro de Consulta del Grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDeleteConsultaBasicaClick(object sender, EventArgs e)
        {
            // When no row is focused this passes 0, and DeleteConsulta returns without asking.
            DeleteConsulta(GetSelectedConsulta());
        }

        /// <summary>
        /// Evento que Abre un layout con el detalle de la Consulta, con la info de la señalada en el Grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridControlListaConsultasDoubleClick(object sender, EventArgs e)
        {
            // Acts on whichever row is focused, so a double-click outside any row still opens the
            // focused consultation, if there is one.
            LoadConsulta();
        }

        /// <summary>
        /// Evento para lanzar la ventana que permite ingresar datos de una Nueva Consulta.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAgregarConsultaClick(object sender, EventArgs e)
        {
            // The catch covers the doctor lookup, the save and the form creation, and reports the
            // patient's name with the exception message.
            try
            {
                // Se procede a crear un nuevo registro "Default" de la Consulta y luego lanzar la ventana del detalle para que pueda ingresar los datos.
                var servicesMedico = new MedicoService();
                // A receptionist creates the consultation for the patient's assigned doctor; any
                // other user is looked up as a doctor by user id, and a null result there ends in
                // the catch below.
                var medicoId = _recepcionista != null ? _paciente.MedicoId : servicesMedico.GetByUsuarioId(_usuario.Id).MedicoId;

                var service = new ConsultaBasicaService();
                // The record is saved before any data is entered; DateTime.Today gives the date
                // with a zero time of day.
                var entity = new Consulta()
                {
                    PacienteId = _paciente.Id,
                    MedicoId = medicoId,
                    FechaDeConsulta = DateTime.Today
                };

                // Registrar en la BD. La Fecha de Consulta se mostrar{ en DefaultValue.
                entity = service.Save(entity);
                // An Id of 0 or less is taken as a failed save: no window opens and the grid is
                // not reloaded. On success, the MDI parent below is found by walking five parents
                // up.
                if (entity.Id > 0)
                {
                    // Abrir la nueva form con el [Id].
                    var form = new FrmConsultaBasica(_usuario, _paciente, entity.Id) {MdiParent = ((MainForm)this.Parent.Parent.Parent.Parent.Parent)};
                    // The grid reload follows Show, so it refocuses the top row while the new
                    // detail window is already open.
                    form.Show();

                    // Cargar de nuevo el grid de consultas.
                    LoadConsultasList(_paciente.Id);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Un error se ha producido al crear una nueva Consulta en el expediente de {0}.\n\n{1}", _paciente.NombreApellido, ex.Message),
                    "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds one line per measurement and skips any value that is 0 or less, treating it as not
        /// recorded. With Peso 70, Talla 170 and every other value 0, it returns just
        /// "Peso:\t\t\t70 Kg" and "Talla:\t\t\t170 Cm". It returns an empty string when nothing is
        /// recorded.
        /// </summary>
        private string SignosVitalesSummary(Consulta consulta)
        {
            decimal peso = consulta.Peso;
            decimal talla = consulta.Talla;
            int frecuenciaRespiratoria = consulta.FrecuenciaRespiratoria;
            decimal temperatura = consulta.Temperatura;
            int frecuenciaCardiaca = consulta.FrecuenciaCardiaca;
            decimal oximetria = consulta.Oximetria;
            int presionSistolica = consulta.PresionSistolica;
            int presionDiastolica = consulta.PresionDiastolica;
            decimal imc = consulta.Imc;
            string diagnosticoImc = consulta.DiagnosticoImc;

            // AppendLine puts a newline after every line, so a non-empty result ends with one; the
            // tabs line the values up in the memo.
            StringBuilder resumen = new StringBuilder();
            if (peso > 0)
            {
                resumen.AppendLine(string.Format("Peso:\t\t\t{0} Kg", peso));
            }
            if (talla > 0)
            {
                resumen.AppendLine(string.Format("Talla:\t\t\t{0} Cm", talla));
            }
            if (frecuenciaRespiratoria > 0)
            {
                resumen.AppendLine(string.Format("Frec. Respiratória:\t\t{0} x Minuto", frecuenciaRespiratoria));
            }
            // Blood pressure is shown if either part is positive, so systolic 120 with diastolic 0
            // prints "120/0 mmHg".
            if (presionDiastolica > 0 || presionSistolica > 0)
            {
                resumen.AppendLine(string.Format("Presión Arterial:\t\t{0}/{1} mmHg", presionSistolica, presionDiastolica));
            }
            if (temperatura > 0)
            {
                resumen.AppendLine(string.Format("Temperatura:\t\t{0} °C", temperatura));
            }
            if (frecuenciaCardiaca > 0)
            {
                resumen.AppendLine(string.Format("Frecuencia Cardíaca:\t{0} x Minuto", frecuenciaCardiaca));
            }
            if (oximetria > 0)
            {
                resumen.AppendLine(string.Format("Oximetría:\t\t{0} %", oximetria));
            }
            if (imc > 0)
            {
                resumen.AppendLine(string.Format("I.M.C.:\t\t\t{0} Kg/m²", imc));
            }
            // The IMC diagnosis is text, so blank or whitespace-only values are skipped, instead
            // of being compared with zero.
            if (!string.IsNullOrWhiteSpace(diagnosticoImc))
            {
                resumen.AppendLine(string.Format("Diagnostico I.M.C.:\t\t{0}", diagnosticoImc));
            }

            return resumen.ToString();
        }

        /// <summary>
        /// components holds designer-created components, and it is disposed only on an explicit
        /// Dispose call, not during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Splits the control into a fixed-width left group and a right group. The left group holds
        /// the grid, the Ver Detalles, Nueva Consulta and Eliminar Consulta buttons stacked beside
        /// it, and the next-appointment control below. The right group holds six read-only memos,
        /// in this order: Motivo, Síntomas, Signos Vitales, Diagnóstico, Terapéutica, Tratamiento.
        /// The button clicks, the grid double-click and the FocusedRowChanged handler are wired
        /// here, and the grid view is set non-editable, so rows can only be selected.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CtrlConsultas));
            this.layoutControl1 = new LayoutControl();
            this.gc_Resumen = new GroupControl();
            this.layoutControl3 = new LayoutControl();
            this.memoEdit_SignosVitales = new MemoEdit();
            this.memoEdit_Tratamiento = new MemoEdit();
            this.memoEdit_Terapeutica = new MemoEdit();
            this.memoEdit_Diagnostico = new MemoEdit();
            this.memoEdit_Sintomas = new MemoEdit();
            this.memoEdit_Motivo = new MemoEdit();
            this.layoutControlGroup3 = new LayoutControlGroup();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.layoutControlItem8 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.layoutControlItem13 = new LayoutControlItem();
            this.layoutControlItem14 = new LayoutControlItem();
            this.gc_Consultas = new GroupControl();
            this.layoutControl2 = new LayoutControl();
            this.groupControl1 = new GroupControl();
            this.layoutControl4 = new LayoutControl();
            this.ctrlNextAppointment1 = new CtrlNextAppointment();
            this.Root = new LayoutControlGroup();
            this.layoutControlItem16 = new LayoutControlItem();
            this.btn_AgregarConsulta = new SimpleButton();
            this.btn_DeleteConsultaBasica = new SimpleButton();
            this.btn_VerDetalles = new SimpleButton();
            this.gridControl_ListaConsultas = new GridControl();
            this.gridView_Consultas = new GridView();
            this.layoutControlGroup2 = new LayoutControlGroup();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem9 = new LayoutControlItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.layoutControlItem10 = new LayoutControlItem();
            this.layoutControlItem15 = new LayoutControlItem();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem12 = new LayoutControlItem();
            this.layoutControlItem11 = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.gc_Resumen)).BeginInit();
            this.gc_Resumen.SuspendLayout();
            ((ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((ISupportInitialize)(this.memoEdit_SignosVitales.Properties)).BeginInit();
            ((ISupportInitialize)(this.memoEdit_Tratamiento.Properties)).BeginInit();
            ((ISupportInitialize)(this.memoEdit_Terapeutica.Properties)).BeginInit();
            ((ISupportInitialize)(this.memoEdit_Diagnostico.Properties)).BeginInit();
            ((ISupportInitialize)(this.memoEdit_Sintomas.Properties)).BeginInit();
            ((ISupportInitialize)(this.memoEdit_Motivo.Properties)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((ISupportInitialize)(this.gc_Consultas)).BeginInit();
            this.gc_Consultas.SuspendLayout();
            ((ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((ISupportInitialize)(this.layoutControl4)).BeginInit();
            this.layoutControl4.SuspendLayout();
            ((ISupportInitialize)(this.Root)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((ISupportInitialize)(this.gridControl_ListaConsultas)).BeginInit();
            ((ISupportInitialize)(this.gridView_Consultas)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.gc_Resumen);
            this.layoutControl1.Controls.Add(this.gc_Consultas);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(950, 218, 650, 400);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(972, 496);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gc_Resumen
            // 
            this.gc_Resumen.Controls.Add(this.layoutControl3);
            this.gc_Resumen.Location = new Point(596, 3);
            this.gc_Resumen.Name = "gc_Resumen";
            this.gc_Resumen.Size = new Size(373, 490);
            this.gc_Resumen.TabIndex = 1;
            this.gc_Resumen.Text = "RESUMEN DE LA CONSULTA SELECCIONADA";
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.memoEdit_SignosVitales);
            this.layoutControl3.Controls.Add(this.memoEdit_Tratamiento);
            this.layoutControl3.Controls.Add(this.memoEdit_Terapeutica);
            this.layoutControl3.Controls.Add(this.memoEdit_Diagnostico);
            this.layoutControl3.Controls.Add(this.memoEdit_Sintomas);
            this.layoutControl3.Controls.Add(this.memoEdit_Motivo);
            this.layoutControl3.Dock = DockStyle.Fill;
            this.layoutControl3.Location = new Point(2, 20);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Root = this.layoutControlGroup3;
            this.layoutControl3.Size = new Size(369, 468);
            this.layoutControl3.TabIndex = 0;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // memoEdit_SignosVitales
            // 
            this.memoEdit_SignosVitales.Location = new Point(3, 176);
            this.memoEdit_SignosVitales.Name = "memoEdit_SignosVitales";
            this.memoEdit_SignosVitales.Properties.ReadOnly = true;
            this.memoEdit_SignosVitales.Size = new Size(363, 60);
            this.memoEdit_SignosVitales.StyleController = this.layoutControl3;
            this.memoEdit_SignosVitales.TabIndex = 5;
            // 
            // memoEdit_Tratamiento
            // 
            this.memoEdit_Tratamiento.Location = new Point(3, 407);
            this.memoEdit_Tratamiento.Name = "memoEdit_Tratamiento";
            this.memoEdit_Tratamiento.Properties.Appearance.BackColor = Color.FromArgb(245, 245, 247);
            this.memoEdit_Tratamiento.Properties.Appearance.Options.UseBackColor = true;
            this.memoEdit_Tratamiento.Properties.ReadOnly = true;
            this.memoEdit_Tratamiento.Size = new Size(363, 48);
            this.memoEdit_Tratamiento.StyleController = this.layoutControl3;
            this.memoEdit_Tratamiento.TabIndex = 4;
            // 
            // memoEdit_Terapeutica
            // 
            this.memoEdit_Terapeutica.Location = new Point(3, 334);
            this.memoEdit_Terapeutica.Name = "memoEdit_Terapeutica";
            this.memoEdit_Terapeutica.Properties.ReadOnly = true;
            this.memoEdit_Terapeutica.Size = new Size(363, 53);
            this.memoEdit_Terapeutica.StyleController = this.layoutControl3;
            this.memoEdit_Terapeutica.TabIndex = 3;
            // 
            // memoEdit_Diagnostico
            // 
            this.memoEdit_Diagnostico.Location = new Point(3, 256);
            this.memoEdit_Diagnostico.Name = "memoEdit_Diagnostico";
            this.memoEdit_Diagnostico.Properties.ReadOnly = true;
            this.memoEdit_Diagnostico.Size = new Size(363, 58);
            this.memoEdit_Diagnostico.StyleController = this.layoutControl3;
            this.memoEdit_Diagnostico.TabIndex = 2;
            // 
            // memoEdit_Sintomas
            // 
            this.memoEdit_Sintomas.Location = new Point(3, 96);
            this.memoEdit_Sintomas.Name = "memoEdit_Sintomas";
            this.memoEdit_Sintomas.Properties.ReadOnly = true;
            this.memoEdit_Sintomas.Size = new Size(363, 60);
            this.memoEdit_Sintomas.StyleController = this.layoutControl3;
            this.memoEdit_Sintomas.TabIndex = 1;
            // 
            // memoEdit_Motivo
            // 
            this.memoEdit_Motivo.Location = new Point(3, 19);
            this.memoEdit_Motivo.Name = "memoEdit_Motivo";
            this.memoEdit_Motivo.Properties.ReadOnly = true;
            this.memoEdit_Motivo.Size = new Size(363, 57);
            this.memoEdit_Motivo.StyleController = this.layoutControl3;
            this.memoEdit_Motivo.TabIndex = 0;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "layoutControlGroup3";
            this.layoutControlGroup3.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.emptySpaceItem1,
            this.layoutControlItem13,
            this.layoutControlItem14});
            this.layoutControlGroup3.Name = "Root";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new Size(369, 468);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.memoEdit_Motivo;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(367, 77);
            this.layoutControlItem5.Text = " Motivo de la Consulta";
            this.layoutControlItem5.TextLocation = Locations.Top;
            this.layoutControlItem5.TextSize = new Size(106, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.memoEdit_Sintomas;
            this.layoutControlItem6.CustomizationFormText = "Sintomas";
            this.layoutControlItem6.Location = new Point(0, 77);
            this.layoutControlItem6.MinSize = new Size(110, 36);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new Size(367, 80);
            this.layoutControlItem6.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = " Síntomas";
            this.layoutControlItem6.TextLocation = Locations.Top;
            this.layoutControlItem6.TextSize = new Size(106, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.memoEdit_Diagnostico;
            this.layoutControlItem7.CustomizationFormText = "Diagnostico";
            this.layoutControlItem7.Location = new Point(0, 237);
            this.layoutControlItem7.MinSize = new Size(110, 36);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new Size(367, 78);
            this.layoutControlItem7.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = " Diagnóstico";
            this.layoutControlItem7.TextLocation = Locations.Top;
            this.layoutControlItem7.TextSize = new Size(106, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.memoEdit_Terapeutica;
            this.layoutControlItem8.CustomizationFormText = "Terapeutica";
            this.layoutControlItem8.Location = new Point(0, 315);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new Size(367, 73);
            this.layoutControlItem8.Text = " Terapéutica";
            this.layoutControlItem8.TextLocation = Locations.Top;
            this.layoutControlItem8.TextSize = new Size(106, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new Point(0, 456);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(367, 10);
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.memoEdit_Tratamiento;
            this.layoutControlItem13.CustomizationFormText = "Tratamiento";
            this.layoutControlItem13.Location = new Point(0, 388);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new Size(367, 68);
            this.layoutControlItem13.Text = "Tratamiento";
            this.layoutControlItem13.TextLocation = Locations.Top;
            this.layoutControlItem13.TextSize = new Size(106, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.memoEdit_SignosVitales;
            this.layoutControlItem14.CustomizationFormText = "Signos Vitales";
            this.layoutControlItem14.Location = new Point(0, 157);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new Size(367, 80);
            this.layoutControlItem14.Text = "Signos Vitales";
            this.layoutControlItem14.TextLocation = Locations.Top;
            this.layoutControlItem14.TextSize = new Size(106, 13);
            // 
            // gc_Consultas
            // 
            this.gc_Consultas.Controls.Add(this.layoutControl2);
            this.gc_Consultas.Location = new Point(3, 3);
            this.gc_Consultas.Name = "gc_Consultas";
            this.gc_Consultas.Size = new Size(589, 490);
            this.gc_Consultas.TabIndex = 0;
            this.gc_Consultas.Text = "LISTADO DE CONSULTAS";
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.groupControl1);
            this.layoutControl2.Controls.Add(this.btn_AgregarConsulta);
            this.layoutControl2.Controls.Add(this.btn_DeleteConsultaBasica);
            this.layoutControl2.Controls.Add(this.btn_VerDetalles);
            this.layoutControl2.Controls.Add(this.gridControl_ListaConsultas);
            this.layoutControl2.Dock = DockStyle.Fill;
            this.layoutControl2.Location = new Point(2, 20);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(614, 325, 650, 400);
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new Size(585, 468);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.layoutControl4);
            this.groupControl1.Location = new Point(3, 129);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(579, 337);
            this.groupControl1.TabIndex = 4;
            this.groupControl1.Text = "PRÓXIMA CITA";
            // 
            // layoutControl4
            // 
            this.layoutControl4.Controls.Add(this.ctrlNextAppointment1);
            this.layoutControl4.Dock = DockStyle.Fill;
            this.layoutControl4.Location = new Point(2, 20);
            this.layoutControl4.Name = "layoutControl4";
            this.layoutControl4.Root = this.Root;
            this.layoutControl4.Size = new Size(575, 315);
            this.layoutControl4.TabIndex = 0;
            this.layoutControl4.Text = "layoutControl4";
            // 
            // ctrlNextAppointment1
            // 
            this.ctrlNextAppointment1.Location = new Point(2, 2);
            this.ctrlNextAppointment1.Name = "ctrlNextAppointment1";
            this.ctrlNextAppointment1.Size = new Size(571, 311);
            this.ctrlNextAppointment1.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem16});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new Size(575, 315);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.ctrlNextAppointment1;
            this.layoutControlItem16.Location = new Point(0, 0);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new Size(575, 315);
            this.layoutControlItem16.TextSize = new Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // btn_AgregarConsulta
            // 
            this.btn_AgregarConsulta.ImageOptions.Image = ((Image)(resources.GetObject("btn_AgregarConsulta.ImageOptions.Image")));
            this.btn_AgregarConsulta.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this.btn_AgregarConsulta.Location = new Point(419, 37);
            this.btn_AgregarConsulta.Name = "btn_AgregarConsulta";
            this.btn_AgregarConsulta.Size = new Size(163, 30);
            this.btn_AgregarConsulta.StyleController = this.layoutControl2;
            this.btn_AgregarConsulta.TabIndex = 2;
            this.btn_AgregarConsulta.Text = "Nueva Consulta";
            this.btn_AgregarConsulta.Click += new EventHandler(this.BtnAgregarConsultaClick);
            // 
            // btn_DeleteConsultaBasica
            // 
            this.btn_DeleteConsultaBasica.ImageOptions.Image = ((Image)(resources.GetObject("btn_DeleteConsultaBasica.ImageOptions.Image")));
            this.btn_DeleteConsultaBasica.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this.btn_DeleteConsultaBasica.Location = new Point(419, 71);
            this.btn_DeleteConsultaBasica.Name = "btn_DeleteConsultaBasica";
            this.btn_DeleteConsultaBasica.Size = new Size(163, 30);
            this.btn_DeleteConsultaBasica.StyleController = this.layoutControl2;
            this.btn_DeleteConsultaBasica.TabIndex = 3;
            this.btn_DeleteConsultaBasica.Text = "Eliminar Consulta";
            this.btn_DeleteConsultaBasica.Click += new EventHandler(this.BtnDeleteConsultaBasicaClick);
            // 
            // btn_VerDetalles
            // 
            this.btn_VerDetalles.ImageOptions.Image = ((Image)(resources.GetObject("btn_VerDetalles.ImageOptions.Image")));
            this.btn_VerDetalles.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this.btn_VerDetalles.Location = new Point(419, 3);
            this.btn_VerDetalles.Name = "btn_VerDetalles";
            this.btn_VerDetalles.Size = new Size(163, 30);
            this.btn_VerDetalles.StyleController = this.layoutControl2;
            this.btn_VerDetalles.TabIndex = 1;
            this.btn_VerDetalles.Text = "Ver Detalles";
            this.btn_VerDetalles.Click += new EventHandler(this.BtnVerDetallesClick);
            // 
            // gridControl_ListaConsultas
            // 
            this.gridControl_ListaConsultas.Location = new Point(1, 1);
            this.gridControl_ListaConsultas.MainView = this.gridView_Consultas;
            this.gridControl_ListaConsultas.Name = "gridControl_ListaConsultas";
            this.gridControl_ListaConsultas.Size = new Size(416, 126);
            this.gridControl_ListaConsultas.TabIndex = 0;
            this.gridControl_ListaConsultas.ViewCollection.AddRange(new BaseView[] {
            this.gridView_Consultas});
            this.gridControl_ListaConsultas.DoubleClick += new EventHandler(this.GridControlListaConsultasDoubleClick);
            // 
            // gridView_Consultas
            // 
            this.gridView_Consultas.Appearance.EvenRow.BackColor = Color.Transparent;
            this.gridView_Consultas.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView_Consultas.Appearance.OddRow.BackColor = Color.WhiteSmoke;
            this.gridView_Consultas.Appearance.OddRow.Options.UseBackColor = true;
            this.gridView_Consultas.GridControl = this.gridControl_ListaConsultas;
            this.gridView_Consultas.Name = "gridView_Consultas";
            this.gridView_Consultas.OptionsBehavior.Editable = false;
            this.gridView_Consultas.OptionsBehavior.EditorShowMode = EditorShowMode.MouseUp;
            this.gridView_Consultas.OptionsView.EnableAppearanceOddRow = true;
            this.gridView_Consultas.OptionsView.ShowGroupPanel = false;
            this.gridView_Consultas.FocusedRowChanged += new FocusedRowChangedEventHandler(this.GridViewFocusRowChanged);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem9,
            this.emptySpaceItem2,
            this.layoutControlItem10,
            this.layoutControlItem15});
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new Size(585, 469);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gridControl_ListaConsultas;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new Point(0, 0);
            this.layoutControlItem2.MaxSize = new Size(416, 0);
            this.layoutControlItem2.MinSize = new Size(416, 20);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.Size = new Size(416, 126);
            this.layoutControlItem2.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btn_VerDetalles;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new Point(416, 0);
            this.layoutControlItem3.MaxSize = new Size(167, 34);
            this.layoutControlItem3.MinSize = new Size(167, 34);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(167, 34);
            this.layoutControlItem3.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.btn_DeleteConsultaBasica;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new Point(416, 68);
            this.layoutControlItem9.MaxSize = new Size(167, 34);
            this.layoutControlItem9.MinSize = new Size(167, 34);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new Size(167, 34);
            this.layoutControlItem9.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new Point(416, 102);
            this.emptySpaceItem2.MaxSize = new Size(167, 0);
            this.emptySpaceItem2.MinSize = new Size(167, 24);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new Size(167, 24);
            this.emptySpaceItem2.SizeConstraintsType = SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new Size(0, 0);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.btn_AgregarConsulta;
            this.layoutControlItem10.CustomizationFormText = "layoutControlItem10";
            this.layoutControlItem10.Location = new Point(416, 34);
            this.layoutControlItem10.MaxSize = new Size(167, 34);
            this.layoutControlItem10.MinSize = new Size(167, 34);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new Size(167, 34);
            this.layoutControlItem10.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem10.TextSize = new Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.groupControl1;
            this.layoutControlItem15.Location = new Point(0, 126);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new Size(583, 341);
            this.layoutControlItem15.TextSize = new Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem4});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new Size(972, 496);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gc_Consultas;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.MaxSize = new Size(593, 0);
            this.layoutControlItem1.MinSize = new Size(593, 130);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(593, 494);
            this.layoutControlItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.gc_Resumen;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new Point(593, 0);
            this.layoutControlItem4.MinSize = new Size(120, 254);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(377, 494);
            this.layoutControlItem4.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.memoEdit_Terapeutica;
            this.layoutControlItem12.CustomizationFormText = "Terapeutica";
            this.layoutControlItem12.Location = new Point(0, 239);
            this.layoutControlItem12.Name = "layoutControlItem8";
            this.layoutControlItem12.Size = new Size(305, 76);
            this.layoutControlItem12.Text = " Terapéutica";
            this.layoutControlItem12.TextLocation = Locations.Top;
            this.layoutControlItem12.TextSize = new Size(106, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.memoEdit_Terapeutica;
            this.layoutControlItem11.CustomizationFormText = "Terapeutica";
            this.layoutControlItem11.Location = new Point(0, 239);
            this.layoutControlItem11.Name = "layoutControlItem8";
            this.layoutControlItem11.Size = new Size(305, 76);
            this.layoutControlItem11.Text = " Terapéutica";
            this.layoutControlItem11.TextLocation = Locations.Top;
            this.layoutControlItem11.TextSize = new Size(106, 13);
            // 
            // CtrlConsultas
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "CtrlConsultas";
            this.Size = new Size(972, 496);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.gc_Resumen)).EndInit();
            this.gc_Resumen.ResumeLayout(false);
            ((ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((ISupportInitialize)(this.memoEdit_SignosVitales.Properties)).EndInit();
            ((ISupportInitialize)(this.memoEdit_Tratamiento.Properties)).EndInit();
            ((ISupportInitialize)(this.memoEdit_Terapeutica.Properties)).EndInit();
            ((ISupportInitialize)(this.memoEdit_Diagnostico.Properties)).EndInit();
            ((ISupportInitialize)(this.memoEdit_Sintomas.Properties)).EndInit();
            ((ISupportInitialize)(this.memoEdit_Motivo.Properties)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((ISupportInitialize)(this.gc_Consultas)).EndInit();
            this.gc_Consultas.ResumeLayout(false);
            ((ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.layoutControl4)).EndInit();
            this.layoutControl4.ResumeLayout(false);
            ((ISupportInitialize)(this.Root)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((ISupportInitialize)(this.gridControl_ListaConsultas)).EndInit();
            ((ISupportInitialize)(this.gridView_Consultas)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem11)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
