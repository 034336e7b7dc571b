/*
 * Shows and edits one patient's chart in a maximized window. The constructor shows a wait form,
 * and a BackgroundWorker then fetches the Paciente by id off the UI thread. When it finishes, the
 * completion handler stores the entity in _paciente, hides tabs an assistant may not see, and
 * initialises every tab control with that same object. Saving has each editable control write its
 * changes into the shared Paciente before PacienteService persists it once. Ribbon buttons start a
 * visit, delete the patient, run reports through DevExpressReportService and notify another user,
 * and closing checks every control's modified flag and offers to save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Core.Enums;
using CV.Interface.BaseForms;
using CV.Interface.Consultas;
using CV.Interface.Controls.Pacientes;
using CV.Interface.Services;
using CV.Interface.Services.Reports;
using CV.Interface.Services.Reports.DevExpress;
using CV.Interface.Users;
using CV.Services.Notifications;
using CV.Services.Interfaces;
using CV.Services.Models.Reports;
using CV.Services.Reports;
using DevExpress.XtraEditors;
using CV.Services;
using AccessControlModule = CV.Core.Enums.AccessControlModule;

namespace CV.Interface.Pacientes
{
    /// <summary>
    /// _paciente stays null until BwPacienteRunWorkerCompleted runs, so any member that reads it
    /// depends on the background load having finished; only the share button is held disabled until
    /// then.
    /// </summary>
    public class FrmPacientes : BaseWaitForm
    {
        #region Members
        private readonly PacienteService _pacienteService;
        private readonly MedicoService _medicoService;
        /// <summary>
        /// Passed unchanged to CtrlPacientesInit once loading finishes; the form itself never
        /// branches on it.
        /// </summary>
        private readonly bool _isNewPaciente;
        /// <summary>
        /// Single Paciente instance shared by all tab controls; they edit it in place and
        /// PacientesSave persists it.
        /// </summary>
        private Paciente _paciente;
        private Usuario _usuario;
        /// <summary>
        /// Non-null only when the logged-in Usuario is a Recepcionista; NewConsulta uses this to
        /// decide where the medico id comes from.
        /// </summary>
        private Recepcionista _recepcionista;
        /// <summary>
        /// Empty until PacientesLoadName runs after the load, so save and close messages shown
        /// before then contain no name.
        /// </summary>
        private string _nombreDelPaciente = string.Empty;
        private readonly DevExpressReportProvider _devExpressReportProvider;
        private readonly ConsultaBasicaService _consultaBasicaService;
        #endregion Members

        #region Designer Members
        private IContainer components;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_InformacionPersonal;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Antecedentes;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_ExploracionFisica;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Interrogatorio;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Alergias;
        private CtrlPacientes ctrl_Pacientes1;
        private CtrlAntecedentes ctrl_Antecedentes1;
        private CtrlExploracion ctrl_Exploracion1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Consultas;
        public CtrlConsultas ctrl_Consultas1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Incapacidad;
        private CtrlIncapacidad ctrl_Incapacidad1;
        private CtrlAlergias ctrl_Alergias1;
        private CtrlInterrogatorio ctrl_Interrogatorio1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_LifeStyle;
        private CtrlLifeStyle ctrl_LifeStyle1;
        /// <summary>
        /// Runs PacienteService.Get on a worker thread; its DoWork and RunWorkerCompleted handlers
        /// are wired in InitializeComponent.
        /// </summary>
        private BackgroundWorker bwPaciente;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_UserFiles;
        private CtrlDocumentos ctrl_Documentos1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_EstadoDeCuenta;
        private CtrlPacienteLedger ctrl_PacienteLedger1;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Expediente;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_SaveExpediente;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_NewVisit;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Close;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_DeletePaciente;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Expediente;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ImprimirHistoria;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        /// <summary>
        /// Share button: starts disabled and is enabled by a name lookup in
        /// BwPacienteRunWorkerCompleted, so its Name must stay "barButtonItem3".
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Share;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_SendTo;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4_HistorialDeConsultas;
        #endregion Designer Members

        #region Constructor
        public FrmPacientes(Usuario usuario, int pacienteId, bool isNewPaciente = false)
        {
            // The wait form shown here is closed only at the end of BwPacienteRunWorkerCompleted,
            // so it covers the whole background load.
            ShowWaitForm(33);
            _pacienteService = new PacienteService();
            _medicoService = new MedicoService();
            _devExpressReportProvider = new DevExpressReportProvider();
            _consultaBasicaService = new ConsultaBasicaService();
            _isNewPaciente = isNewPaciente;
            // Controls must exist before LoadForm, which starts the worker and selects a ribbon
            // page.
            InitializeComponent();
            BrandUi();
            _recepcionista = null;
            // Detaching from the parent look-and-feel object keeps this form from inheriting skin
            // settings through it.
            LookAndFeel.ParentLookAndFeel = null;
            LoadForm(usuario, pacienteId);

        }
        private void BrandUi()
        {
            Icon = BrandingService.Icon;
        }
        private void LoadForm(Usuario usuario, int pacienteId)
        {
            try
            {
                // SetUser must run before the load starts because the completion handler reads
                // _usuario.UsuarioTipo and passes _usuario to the tab controls.
                SetUser(usuario);
                // Returns immediately; loading finishes later on the UI thread in
                // BwPacienteRunWorkerCompleted, so exceptions raised by the fetch itself do not
                // reach this catch.
                LoadAsync(pacienteId);
                ribbonControl_Expediente.SelectedPage = this.ribbonPage_Expediente;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Un error se ha producido al cargar la información del paciente " + _paciente.NombreApellido + ".\n\n" + ex.Message, "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }
        private void SetUser(Usuario usuario)
        {
            _usuario = usuario;

            // The as cast leaves _recepcionista null for any other Usuario subtype.
            _recepcionista = usuario as Recepcionista;
        }

        /// <summary>
        /// Only assistants are restricted: for any other UsuarioTipo the loop does nothing and
        /// every tab stays visible. For an assistant, each module that AccessControlService denies
        /// for this user and the patient's medico hides its tab or disables its button; nothing is
        /// ever shown again here, so a second call cannot undo a hide.
        /// </summary>
        private void SetAccessByModule(UsuarioTipo usuarioTipo)
        {
            var accesControlService = new AccessControlService();
            var accessModuleList = new List<AccessControlModule.AccessControlModulesEnum>()
            {
                AccessControlModule.AccessControlModulesEnum.Expediente_InformacionPersonal,
                AccessControlModule.AccessControlModulesEnum.Expediente_Antecedentes,
                AccessControlModule.AccessControlModulesEnum.Expediente_ExploracionFisica,
                AccessControlModule.AccessControlModulesEnum.Expediente_Interrogatorio,
                AccessControlModule.AccessControlModulesEnum.Expediente_Alergias,
                AccessControlModule.AccessControlModulesEnum.Expediente_Consultas,
                AccessControlModule.AccessControlModulesEnum.Expediente_EliminarPaciente,
                AccessControlModule.AccessControlModulesEnum.Expediente_Incapacidad,
                AccessControlModule.AccessControlModulesEnum.Expediente_LifeStyle,
                AccessControlModule.AccessControlModulesEnum.Expediente_Documentos,
                AccessControlModule.AccessControlModulesEnum.Expediente_EstadoDeCuenta
            };

            foreach (var item in accessModuleList)
            {
                if (usuarioTipo == UsuarioTipo.Asistente)
                {
                    // Needs _paciente loaded, which is why this method is called from the
                    // completion handler after _paciente is assigned.
                    if (!accesControlService.CheckAccessControl(item, _usuario.Id, _paciente.MedicoId))
                    {
                        // Denying Consultas both hides the tab and disables starting a visit,
                        // while denying EliminarPaciente only disables the delete button because
                        // it has no tab; continue just moves on to the next module.
                        switch (item)
                        {
                            case AccessControlModule.AccessControlModulesEnum.Expediente_InformacionPersonal: xtraTabPage_InformacionPersonal.PageVisible = false; continue;
                            case AccessControlModule.AccessControlModulesEnum.Expediente_Antecedentes: xtraTabPage_Antecedentes.PageVisible = false; continue;
                            case AccessControlModule.AccessControlModulesEnum.Expediente_ExploracionFisica: xtraTabPage_ExploracionFisica.PageVisible = false; continue;
                            case AccessControlModule.AccessControlModulesEnum.Expediente_Interrogatorio: xtraTabPage_Interrogatorio.PageVisible = false; continue;
                            case AccessControlModule.AccessControlModulesEnum.Expediente_Alergias: xtraTabPage_Alergias.PageVisible = false; continue;
                            case AccessControlModule.AccessControlModulesEnum.Expediente_Consultas: xtraTabPage_Consultas.PageVisible = false; barButtonItem_NewVisit.Enabled = false; continue;
                            case AccessControlModule.AccessControlModulesEnum.Expediente_EliminarPaciente: barButtonItem_DeletePaciente.Enabled = false; continue;
                            case AccessControlModule.AccessControlModulesEnum.Expediente_Incapacidad: xtraTabPage_Incapacidad.PageVisible = false; continue;
                            case AccessControlModule.AccessControlModulesEnum.Expediente_LifeStyle: xtraTabPage_LifeStyle.PageVisible = false; continue;
                            case AccessControlModule.AccessControlModulesEnum.Expediente_Documentos: xtraTabPage_UserFiles.PageVisible = false; continue;
                            case AccessControlModule.AccessControlModulesEnum.Expediente_EstadoDeCuenta: xtraTabPage_EstadoDeCuenta.PageVisible = false; continue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Order matters: each control first writes its edits into the shared _paciente, then the
        /// service saves that one object, and only afterwards does the personal-data control
        /// refresh from it. Consultas, Incapacidad and Documentos are not asked to save here. Any
        /// exception from a control or the service skips the remaining steps and is shown as a
        /// message rather than rethrown.
        /// </summary>
        private void PacientesSave()
        {
            try
            {
                ctrl_Pacientes1.Save();
                ctrl_Antecedentes1.Save();
                ctrl_Exploracion1.Save();
                ctrl_Interrogatorio1.Save();
                ctrl_Alergias1.Save();
                ctrl_LifeStyle1.Save();
                ctrl_PacienteLedger1.Save();

                _pacienteService.Save(_paciente);

                ctrl_Pacientes1.UpdateUI();

                XtraMessageBox.Show(string.Format("El expediente del paciente {0} ha sido guardado exitosamente.", _nombreDelPaciente), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(string.Format("Un error se ha producido al guardar el expediente del paciente {0}. ERROR: {1}", _nombreDelPaciente, ex.Message), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Caches the full name used in later messages and puts it in the window caption, e.g.
        /// "Expediente: " followed by PacienteFullName.
        /// </summary>
        private void PacientesLoadName()
        {
            _nombreDelPaciente = _paciente.PacienteFullName;
            Text = string.Format("Expediente: {0}", _nombreDelPaciente);
        }
        /// <summary>
        /// Runs on every close, including the Close calls from the ribbon, from DeletePaciente and
        /// from the save path below. If no control reports GlobalModifiedData, the form closes
        /// without asking.
        /// </summary>
        private void FrmPacientesClosing(object sender, CancelEventArgs e)
        {
            var modifiedData = false;

            if (ctrl_Pacientes1.GlobalModifiedData)
                modifiedData = true;

            if (ctrl_Antecedentes1.GlobalModifiedData)
                modifiedData = true;

            if (ctrl_Exploracion1.GlobalModifiedData)
                modifiedData = true;

            if (ctrl_Interrogatorio1.GlobalModifiedData)
                modifiedData = true;

            if (ctrl_Alergias1.GlobalModifiedData)
                modifiedData = true;

            if (ctrl_Consultas1.GlobalModifiedData)
                modifiedData = true;

            if (ctrl_LifeStyle1.GlobalModifiedData)
                modifiedData = true;

            if (ctrl_PacienteLedger1.GlobalModifiedData)
                modifiedData = true;

            if (modifiedData == false)
                return;

            var msg = "¿Desea guardar las modificaciones realizadas al expediente del paciente '" + _nombreDelPaciente + "' antes de cerrar la ventana?";
            var dr = XtraMessageBox.Show(msg, "Mensaje del Sistema", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            // Cancel keeps the window open; No lets the close proceed without saving the edits.
            if (dr == DialogResult.Cancel)
                e.Cancel = true;
            else if (dr == DialogResult.Yes)
            {
                // Yes cancels this close; the save and a fresh Close happen only when _paciente.Id
                // is non-zero, otherwise the window stays open.
                e.Cancel = true;
                if (_paciente.Id != 0)
                {
                    PacientesSave();
                    // This Close raises Closing again, which asks once more if any control still
                    // reports modified data.
                    Close();
                }
            }
        }
        #endregion Constructor

        #region Internal
        public void NewConsulta()
        {
            try
            {
                // A receptionist opens visits under the patient's assigned medico; any other user
                // is looked up as a medico by user id, e.g. a doctor whose Usuario.Id is 7 gets
                // the MedicoId linked to user 7.
                var medicoId = _recepcionista != null ? _paciente.MedicoId : _medicoService.GetByUsuarioId(_usuario.Id).MedicoId;
                var consultaId = _pacienteService.CreateConsulta(medicoId, _paciente.Id);
                // Only a positive id counts as a created visit; otherwise nothing is opened and no
                // message is shown.
                if (consultaId > 0)
                {
                    // The visit window is attached to the MainForm two parents up, so this form
                    // must be hosted where Parent.Parent is a MainForm; any other parent makes the
                    // cast throw and ends in the catch.
                    var consultaBasica = new FrmConsultaBasica(_usuario, _paciente, consultaId)
                    {
                        MdiParent = (MainForm)Parent.Parent
                    };
                    consultaBasica.Show();
                    // Reloads the visits tab so the new visit appears in the list while the visit
                    // window stays open.
                    ctrl_Consultas1.LoadConsultasList(_paciente.Id);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(string.Format("Un error se ha producido al crear una nueva Consulta en el expediente de {0}.\n\n{1}", _paciente.NombreApellido, ex.Message), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The chart closes only when the delete dialog returns OK; any other result leaves it
        /// open.
        /// </summary>
        public void DeletePaciente()
        {
            using (var _form = new FrmDeletePaciente(_paciente, _usuario))
            {
                var dr = _form.ShowDialog();
                if (dr == DialogResult.OK)
                    Close();
            }
        }

        #endregion Internal

        #region Background Worker
        private void LoadAsync(int pacienteId)
        {
            // BackgroundWorker throws InvalidOperationException if it is already busy, so this
            // must run once per form.
            bwPaciente.RunWorkerAsync(pacienteId);
        }

        /// <summary>
        /// Runs on a thread-pool thread, so it only fetches and must not touch controls; the
        /// Paciente travels back through e.Result.
        /// </summary>
        private void BwPacienteDoWork(object sender, DoWorkEventArgs e)
        {
            var pacienteId = (int)e.Argument;
            var paciente = _pacienteService.Get(pacienteId);
            e.Result = paciente;
        }
        /// <summary>
        /// Back on the UI thread. _paciente is assigned first because SetAccessByModule and every
        /// Init call read it; access rules are applied before the controls load, then the caption
        /// is set and the wait form closed last.
        /// </summary>
        private void BwPacienteRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                CloseWaitForm();
                XtraMessageBox.Show("Un error se ha producido al cargar la información del paciente.\n\n" + e.Error.Message, "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }
            _paciente = (Paciente)e.Result;
            // Enabled only now because its handler dereferences _paciente.
            ribbonControl_Expediente.Items["barButtonItem3"].Enabled = true;

            SetAccessByModule(_usuario.UsuarioTipo);
            ctrl_Pacientes1.CtrlPacientesInit(_paciente, _isNewPaciente);
            ctrl_Antecedentes1.CtrlAntecedentesInit(_paciente);
            ctrl_Exploracion1.CtrlExploracionInit(_paciente);
            ctrl_Interrogatorio1.CtrlInterrogatorioInit(_paciente);
            ctrl_Alergias1.CtrlAlergiasInit(_paciente);
            // Consultas, Incapacidad and LifeStyle also receive the user; the other controls get
            // only the patient.
            ctrl_Consultas1.CtrlConsultasInit(_usuario, _paciente);
            ctrl_Incapacidad1.CtrlIncapacidadInit(_usuario, _paciente);
            ctrl_LifeStyle1.CtrlLifeStyleInit(_usuario, _paciente);
            ctrl_Documentos1.CtrlDocumentosInit(_paciente);
            ctrl_PacienteLedger1.LoadControl(_paciente);

            PacientesLoadName();

            CloseWaitForm();
        }
        #endregion Background Worker


        #region RibbonEvents
        private void BarButtonItemSaveExpedienteItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PacientesSave();
        }
        private void BarButtonItemNewVisitItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            NewConsulta();
        }
        private void BarButtonItemCloseItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }
        private void BarButtonItemDeletePacienteItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DeletePaciente();
        }
        /// <summary>
        /// The report type goes in as its int value together with the user and the patient's
        /// medico; PacienteId limits it to this patient.
        /// </summary>
        private void BarButtonItemImprimirHistoriaItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            IReportService devExpress = new DevExpressReportService();
            devExpress.RunReport(new RunReportRequest((int)ReportTipo.HistoriaClinica, _usuario.Id, _paciente.MedicoId) { PacienteId = _paciente.Id });
        }
        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // SelectedRecordId from the search dialog is the receiving user's id, used both for
            // the notification and for looking up the name shown afterwards.
            using (var _form = new FrmBuscarUser(_usuario, _paciente))
            {
                var dr = _form.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    // Send Notification
                    var message = string.Format("{0} le ha enviado el expediente del paciente {1}.", _usuario.NombreDeUsuario, _paciente.NombreApellido);
                    var expedienteSentNotificationService = new ExpedienteSentNotificationService();
                    var notification = new ExpedienteSentNotification
                    {
                        FromUserId = _usuario.Id,
                        PacienteId = _paciente.Id,
                        ToUserId = _form.SelectedRecordId,
                        Message = message
                    };
                    // The notification is stored before the recipient is fetched, so a failure while
                    // fetching the name still leaves it saved.
                    expedienteSentNotificationService.Save(notification);

                    var usuarioService = new UsuarioService();
                    var usuarioDestino = usuarioService.Get(_form.SelectedRecordId);
                    var usuarioDestinoNombre = usuarioDestino.NombreDeUsuario;
                    MessageBox.Show(string.Format("Una notificación ha sido enviada a {0}.", usuarioDestinoNombre));
                }
            }
        }
        /// <summary>
        /// Same request shape as the clinical history report, differing only in ReportTipo.
        /// </summary>
        private void barButtonItem4_HistorialDeConsultas_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            IReportService report = new DevExpressReportService();
            var runRequest = new RunReportRequest((int)ReportTipo.HistorialDeConsultas, _usuario.Id, _paciente.MedicoId) { PacienteId = _paciente.Id };
            report.RunReport(runRequest);
        }
        /// <summary>
        /// Disposes the components container when one exists, then lets the base form dispose its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion RibbonEvents

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds ten tab pages, each hosting one docked chart control, and a ribbon with two
        /// pages. It also wires the worker's handlers and the Closing handler, leaves
        /// barButtonItem3 disabled, and names every ribbon item, which the by-name lookup after
        /// loading relies on. The tab order given here is the order the user sees.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FrmPacientes));
            var superToolTip1 = new DevExpress.Utils.SuperToolTip();
            var toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage_InformacionPersonal = new DevExpress.XtraTab.XtraTabPage();
            ctrl_Pacientes1 = new CtrlPacientes();
            xtraTabPage_Antecedentes = new DevExpress.XtraTab.XtraTabPage();
            ctrl_Antecedentes1 = new CtrlAntecedentes();
            xtraTabPage_ExploracionFisica = new DevExpress.XtraTab.XtraTabPage();
            ctrl_Exploracion1 = new CtrlExploracion();
            xtraTabPage_Interrogatorio = new DevExpress.XtraTab.XtraTabPage();
            ctrl_Interrogatorio1 = new CtrlInterrogatorio();
            xtraTabPage_LifeStyle = new DevExpress.XtraTab.XtraTabPage();
            ctrl_LifeStyle1 = new CtrlLifeStyle();
            xtraTabPage_UserFiles = new DevExpress.XtraTab.XtraTabPage();
            ctrl_Documentos1 = new CtrlDocumentos();
            xtraTabPage_Alergias = new DevExpress.XtraTab.XtraTabPage();
            ctrl_Alergias1 = new CtrlAlergias();
            xtraTabPage_Incapacidad = new DevExpress.XtraTab.XtraTabPage();
            ctrl_Incapacidad1 = new CtrlIncapacidad();
            xtraTabPage_EstadoDeCuenta = new DevExpress.XtraTab.XtraTabPage();
            ctrl_PacienteLedger1 = new CtrlPacienteLedger();
            xtraTabPage_Consultas = new DevExpress.XtraTab.XtraTabPage();
            ctrl_Consultas1 = new CtrlConsultas();
            bwPaciente = new BackgroundWorker();
            ribbonControl_Expediente = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            barButtonGroup1 = new DevExpress.XtraBars.BarButtonGroup();
            barButtonItem_SaveExpediente = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_NewVisit = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Close = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_DeletePaciente = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_ImprimirHistoria = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage_Expediente = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPage_Share = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup_SendTo = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            barButtonItem4_HistorialDeConsultas = new DevExpress.XtraBars.BarButtonItem();
            ((ISupportInitialize)xtraTabControl1).BeginInit();
            xtraTabControl1.SuspendLayout();
            xtraTabPage_InformacionPersonal.SuspendLayout();
            xtraTabPage_Antecedentes.SuspendLayout();
            xtraTabPage_ExploracionFisica.SuspendLayout();
            xtraTabPage_Interrogatorio.SuspendLayout();
            xtraTabPage_LifeStyle.SuspendLayout();
            xtraTabPage_UserFiles.SuspendLayout();
            xtraTabPage_Alergias.SuspendLayout();
            xtraTabPage_Incapacidad.SuspendLayout();
            xtraTabPage_EstadoDeCuenta.SuspendLayout();
            xtraTabPage_Consultas.SuspendLayout();
            ((ISupportInitialize)ribbonControl_Expediente).BeginInit();
            SuspendLayout();
            //
            // xtraTabControl1
            //
            xtraTabControl1.Dock = DockStyle.Fill;
            xtraTabControl1.Location = new System.Drawing.Point(0, 116);
            xtraTabControl1.Name = "xtraTabControl1";
            xtraTabControl1.SelectedTabPage = xtraTabPage_InformacionPersonal;
            xtraTabControl1.Size = new System.Drawing.Size(1120, 622);
            xtraTabControl1.TabIndex = 0;
            xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
                xtraTabPage_InformacionPersonal,
                xtraTabPage_Antecedentes,
                xtraTabPage_ExploracionFisica,
                xtraTabPage_Interrogatorio,
                xtraTabPage_LifeStyle,
                xtraTabPage_UserFiles,
                xtraTabPage_Alergias,
                xtraTabPage_Incapacidad,
                xtraTabPage_EstadoDeCuenta,
                xtraTabPage_Consultas});
            //
            // xtraTabPage_InformacionPersonal
            //
            xtraTabPage_InformacionPersonal.Controls.Add(ctrl_Pacientes1);
            xtraTabPage_InformacionPersonal.Name = "xtraTabPage_InformacionPersonal";
            xtraTabPage_InformacionPersonal.Size = new System.Drawing.Size(1114, 594);
            xtraTabPage_InformacionPersonal.Text = "Información Personal";
            //
            // ctrl_Pacientes1
            //
            ctrl_Pacientes1.Dock = DockStyle.Fill;
            ctrl_Pacientes1.Location = new System.Drawing.Point(0, 0);
            ctrl_Pacientes1.Name = "ctrl_Pacientes1";
            ctrl_Pacientes1.Padding = new Padding(2);
            ctrl_Pacientes1.Size = new System.Drawing.Size(1114, 594);
            ctrl_Pacientes1.TabIndex = 0;
            //
            // xtraTabPage_Antecedentes
            //
            xtraTabPage_Antecedentes.Controls.Add(ctrl_Antecedentes1);
            xtraTabPage_Antecedentes.Name = "xtraTabPage_Antecedentes";
            xtraTabPage_Antecedentes.Size = new System.Drawing.Size(1114, 594);
            xtraTabPage_Antecedentes.Text = "Antecedentes";
            //
            // ctrl_Antecedentes1
            //
            ctrl_Antecedentes1.Dock = DockStyle.Fill;
            ctrl_Antecedentes1.Location = new System.Drawing.Point(0, 0);
            ctrl_Antecedentes1.Name = "ctrl_Antecedentes1";
            ctrl_Antecedentes1.Padding = new Padding(2);
            ctrl_Antecedentes1.Size = new System.Drawing.Size(1114, 594);
            ctrl_Antecedentes1.TabIndex = 0;
            //
            // xtraTabPage_ExploracionFisica
            //
            xtraTabPage_ExploracionFisica.Controls.Add(ctrl_Exploracion1);
            xtraTabPage_ExploracionFisica.Name = "xtraTabPage_ExploracionFisica";
            xtraTabPage_ExploracionFisica.Size = new System.Drawing.Size(1114, 594);
            xtraTabPage_ExploracionFisica.Text = "Exploración Física";
            //
            // ctrl_Exploracion1
            //
            ctrl_Exploracion1.Dock = DockStyle.Fill;
            ctrl_Exploracion1.Location = new System.Drawing.Point(0, 0);
            ctrl_Exploracion1.Name = "ctrl_Exploracion1";
            ctrl_Exploracion1.Size = new System.Drawing.Size(1114, 594);
            ctrl_Exploracion1.TabIndex = 0;
            //
            // xtraTabPage_Interrogatorio
            //
            xtraTabPage_Interrogatorio.Controls.Add(ctrl_Interrogatorio1);
            xtraTabPage_Interrogatorio.Name = "xtraTabPage_Interrogatorio";
            xtraTabPage_Interrogatorio.Size = new System.Drawing.Size(1114, 594);
            xtraTabPage_Interrogatorio.Text = "Interrogatorio";
            //
            // ctrl_Interrogatorio1
            //
            ctrl_Interrogatorio1.Dock = DockStyle.Fill;
            ctrl_Interrogatorio1.Location = new System.Drawing.Point(0, 0);
            ctrl_Interrogatorio1.Name = "ctrl_Interrogatorio1";
            ctrl_Interrogatorio1.Size = new System.Drawing.Size(1114, 594);
            ctrl_Interrogatorio1.TabIndex = 0;
            //
            // xtraTabPage_LifeStyle
            //
            xtraTabPage_LifeStyle.Controls.Add(ctrl_LifeStyle1);
            xtraTabPage_LifeStyle.Name = "xtraTabPage_LifeStyle";
            xtraTabPage_LifeStyle.Size = new System.Drawing.Size(1114, 594);
            xtraTabPage_LifeStyle.Text = "Estilo de Vida";
            //
            // ctrl_LifeStyle1
            //
            ctrl_LifeStyle1.Dock = DockStyle.Fill;
            ctrl_LifeStyle1.Location = new System.Drawing.Point(0, 0);
            ctrl_LifeStyle1.Name = "ctrl_LifeStyle1";
            ctrl_LifeStyle1.Padding = new Padding(2);
            ctrl_LifeStyle1.Size = new System.Drawing.Size(1114, 594);
            ctrl_LifeStyle1.TabIndex = 0;
            //
            // xtraTabPage_UserFiles
            //
            xtraTabPage_UserFiles.Controls.Add(ctrl_Documentos1);
            xtraTabPage_UserFiles.Name = "xtraTabPage_UserFiles";
            xtraTabPage_UserFiles.Size = new System.Drawing.Size(1114, 594);
            xtraTabPage_UserFiles.Text = "Documentos";
            //
            // ctrl_Documentos1
            //
            ctrl_Documentos1.Dock = DockStyle.Fill;
            ctrl_Documentos1.Location = new System.Drawing.Point(0, 0);
            ctrl_Documentos1.Name = "ctrl_Documentos1";
            ctrl_Documentos1.Size = new System.Drawing.Size(1114, 594);
            ctrl_Documentos1.TabIndex = 0;
            //
            // xtraTabPage_Alergias
            //
            xtraTabPage_Alergias.Controls.Add(ctrl_Alergias1);
            xtraTabPage_Alergias.Name = "xtraTabPage_Alergias";
            xtraTabPage_Alergias.Size = new System.Drawing.Size(1114, 594);
            xtraTabPage_Alergias.Text = "Alergias";
            //
            // ctrl_Alergias1
            //
            ctrl_Alergias1.Dock = DockStyle.Fill;
            ctrl_Alergias1.Location = new System.Drawing.Point(0, 0);
            ctrl_Alergias1.Name = "ctrl_Alergias1";
            ctrl_Alergias1.Padding = new Padding(2);
            ctrl_Alergias1.Size = new System.Drawing.Size(1114, 594);
            ctrl_Alergias1.TabIndex = 0;
            //
            // xtraTabPage_Incapacidad
            //
            xtraTabPage_Incapacidad.Controls.Add(ctrl_Incapacidad1);
            xtraTabPage_Incapacidad.Name = "xtraTabPage_Incapacidad";
            xtraTabPage_Incapacidad.Size = new System.Drawing.Size(1114, 594);
            xtraTabPage_Incapacidad.Text = "Incapacidad";
            //
            // ctrl_Incapacidad1
            //
            ctrl_Incapacidad1.Dock = DockStyle.Fill;
            ctrl_Incapacidad1.Location = new System.Drawing.Point(0, 0);
            ctrl_Incapacidad1.Name = "ctrl_Incapacidad1";
            ctrl_Incapacidad1.Padding = new Padding(2);
            ctrl_Incapacidad1.Size = new System.Drawing.Size(1114, 594);
            ctrl_Incapacidad1.TabIndex = 0;
            //
            // xtraTabPage_EstadoDeCuenta
            //
            xtraTabPage_EstadoDeCuenta.Controls.Add(ctrl_PacienteLedger1);
            xtraTabPage_EstadoDeCuenta.Name = "xtraTabPage_EstadoDeCuenta";
            xtraTabPage_EstadoDeCuenta.Size = new System.Drawing.Size(1114, 594);
            xtraTabPage_EstadoDeCuenta.Text = "Estado de Cuenta";
            //
            // ctrl_PacienteLedger1
            //
            ctrl_PacienteLedger1.Dock = DockStyle.Fill;
            ctrl_PacienteLedger1.Location = new System.Drawing.Point(0, 0);
            ctrl_PacienteLedger1.Name = "ctrl_PacienteLedger1";
            ctrl_PacienteLedger1.Size = new System.Drawing.Size(1114, 594);
            ctrl_PacienteLedger1.TabIndex = 0;
            //
            // xtraTabPage_Consultas
            //
            xtraTabPage_Consultas.Controls.Add(ctrl_Consultas1);
            xtraTabPage_Consultas.Name = "xtraTabPage_Consultas";
            xtraTabPage_Consultas.Size = new System.Drawing.Size(1114, 594);
            xtraTabPage_Consultas.Text = "Consultas";
            //
            // ctrl_Consultas1
            //
            ctrl_Consultas1.Dock = DockStyle.Fill;
            ctrl_Consultas1.Location = new System.Drawing.Point(0, 0);
            ctrl_Consultas1.Name = "ctrl_Consultas1";
            ctrl_Consultas1.Padding = new Padding(2);
            ctrl_Consultas1.Size = new System.Drawing.Size(1114, 594);
            ctrl_Consultas1.TabIndex = 0;
            //
            // bwPaciente
            //
            bwPaciente.DoWork += new DoWorkEventHandler(BwPacienteDoWork);
            bwPaciente.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BwPacienteRunWorkerCompleted);
            //
            // ribbonControl_Expediente
            //
            ribbonControl_Expediente.ExpandCollapseItem.Id = 0;
            ribbonControl_Expediente.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                ribbonControl_Expediente.ExpandCollapseItem,
                barButtonItem1,
                barButtonGroup1,
                barButtonItem_SaveExpediente,
                barButtonItem_NewVisit,
                barButtonItem_Close,
                barButtonItem_DeletePaciente,
                barButtonItem_ImprimirHistoria,
                barButtonItem2,
                barButtonItem3,
                barButtonItem4_HistorialDeConsultas});
            ribbonControl_Expediente.Location = new System.Drawing.Point(0, 0);
            ribbonControl_Expediente.MaxItemId = 11;
            ribbonControl_Expediente.Name = "ribbonControl_Expediente";
            ribbonControl_Expediente.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
                ribbonPage_Expediente,
                ribbonPage_Share});
            ribbonControl_Expediente.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Expediente.Size = new System.Drawing.Size(1120, 116);
            ribbonControl_Expediente.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            //
            // barButtonItem1
            //
            barButtonItem1.Caption = "barButtonItem1";
            barButtonItem1.Id = 1;
            barButtonItem1.Name = "barButtonItem1";
            //
            // barButtonGroup1
            //
            barButtonGroup1.Caption = "barButtonGroup1";
            barButtonGroup1.Id = 2;
            barButtonGroup1.Name = "barButtonGroup1";
            barButtonGroup1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            //
            // barButtonItem_SaveExpediente
            //
            barButtonItem_SaveExpediente.Caption = "Guardar ";
            barButtonItem_SaveExpediente.Hint = "Guardar";
            barButtonItem_SaveExpediente.Id = 3;
            barButtonItem_SaveExpediente.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem_SaveExpediente.ImageOptions.Image");
            barButtonItem_SaveExpediente.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barButtonItem_SaveExpediente.ImageOptions.LargeImage");
            barButtonItem_SaveExpediente.Name = "barButtonItem_SaveExpediente";
            barButtonItem_SaveExpediente.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            barButtonItem_SaveExpediente.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BarButtonItemSaveExpedienteItemClick);
            //
            // barButtonItem_NewVisit
            //
            barButtonItem_NewVisit.Caption = "Iniciar Consulta";
            barButtonItem_NewVisit.Id = 4;
            barButtonItem_NewVisit.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem_NewVisit.ImageOptions.Image");
            barButtonItem_NewVisit.Name = "barButtonItem_NewVisit";
            barButtonItem_NewVisit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            barButtonItem_NewVisit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BarButtonItemNewVisitItemClick);
            //
            // barButtonItem_Close
            //
            barButtonItem_Close.Caption = "Cerrar";
            barButtonItem_Close.Id = 5;
            barButtonItem_Close.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem_Close.ImageOptions.Image");
            barButtonItem_Close.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barButtonItem_Close.ImageOptions.LargeImage");
            barButtonItem_Close.Name = "barButtonItem_Close";
            barButtonItem_Close.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            barButtonItem_Close.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BarButtonItemCloseItemClick);
            //
            // barButtonItem_DeletePaciente
            //
            barButtonItem_DeletePaciente.Caption = "Eliminar";
            barButtonItem_DeletePaciente.Id = 6;
            barButtonItem_DeletePaciente.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem_DeletePaciente.ImageOptions.Image");
            barButtonItem_DeletePaciente.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barButtonItem_DeletePaciente.ImageOptions.LargeImage");
            barButtonItem_DeletePaciente.Name = "barButtonItem_DeletePaciente";
            barButtonItem_DeletePaciente.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            barButtonItem_DeletePaciente.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BarButtonItemDeletePacienteItemClick);
            //
            // barButtonItem_ImprimirHistoria
            //
            barButtonItem_ImprimirHistoria.Caption = "Historia Clínica";
            barButtonItem_ImprimirHistoria.Id = 7;
            barButtonItem_ImprimirHistoria.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem_ImprimirHistoria.ImageOptions.Image");
            barButtonItem_ImprimirHistoria.Name = "barButtonItem_ImprimirHistoria";
            barButtonItem_ImprimirHistoria.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            barButtonItem_ImprimirHistoria.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BarButtonItemImprimirHistoriaItemClick);
            //
            // barButtonItem2
            //
            barButtonItem2.Caption = "barButtonItem2";
            barButtonItem2.Id = 8;
            barButtonItem2.Name = "barButtonItem2";
            //
            // barButtonItem3
            //
            barButtonItem3.Caption = "Usuario";
            barButtonItem3.Enabled = false;
            barButtonItem3.Id = 9;
            barButtonItem3.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem3.ImageOptions.Image");
            barButtonItem3.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barButtonItem3.ImageOptions.LargeImage");
            barButtonItem3.Name = "barButtonItem3";
            barButtonItem3.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem1.Text = "Enviar expediente a otro usuario del sistema.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            barButtonItem3.SuperTip = superToolTip1;
            barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem3_ItemClick);
            //
            // ribbonPage_Expediente
            //
            ribbonPage_Expediente.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
                ribbonPageGroup1,
                ribbonPageGroup4,
                ribbonPageGroup2,
                ribbonPageGroup3});
            ribbonPage_Expediente.Name = "ribbonPage_Expediente";
            ribbonPage_Expediente.Text = "Expediente";
            //
            // ribbonPageGroup1
            //
            ribbonPageGroup1.AllowTextClipping = false;
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_SaveExpediente);
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_NewVisit);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "Modificar";
            //
            // ribbonPageGroup4
            //
            ribbonPageGroup4.AllowTextClipping = false;
            ribbonPageGroup4.ItemLinks.Add(barButtonItem_ImprimirHistoria);
            ribbonPageGroup4.ItemLinks.Add(barButtonItem4_HistorialDeConsultas);
            ribbonPageGroup4.Name = "ribbonPageGroup4";
            ribbonPageGroup4.Text = "Imprimir";
            //
            // ribbonPageGroup2
            //
            ribbonPageGroup2.AllowTextClipping = false;
            ribbonPageGroup2.ItemLinks.Add(barButtonItem_DeletePaciente);
            ribbonPageGroup2.Name = "ribbonPageGroup2";
            ribbonPageGroup2.Text = "Eliminar";
            //
            // ribbonPageGroup3
            //
            ribbonPageGroup3.AllowTextClipping = false;
            ribbonPageGroup3.ItemLinks.Add(barButtonItem_Close);
            ribbonPageGroup3.Name = "ribbonPageGroup3";
            ribbonPageGroup3.Text = "Cerrar";
            //
            // ribbonPage_Share
            //
            ribbonPage_Share.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
                ribbonPageGroup_SendTo});
            ribbonPage_Share.Name = "ribbonPage_Share";
            ribbonPage_Share.Text = "Compartir";
            //
            // ribbonPageGroup_SendTo
            //
            ribbonPageGroup_SendTo.ItemLinks.Add(barButtonItem3);
            ribbonPageGroup_SendTo.Name = "ribbonPageGroup_SendTo";
            ribbonPageGroup_SendTo.Text = "Enviar a..";
            //
            // barButtonItem4_HistorialDeConsultas
            //
            barButtonItem4_HistorialDeConsultas.Caption = "Historial de Consultas";
            barButtonItem4_HistorialDeConsultas.Id = 10;
            barButtonItem4_HistorialDeConsultas.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barButtonItem4.ImageOptions.LargeImage");
            barButtonItem4_HistorialDeConsultas.Name = "barButtonItem4_HistorialDeConsultas";
            barButtonItem4_HistorialDeConsultas.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem4_HistorialDeConsultas_ItemClick);
            //
            // FrmPacientes
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1120, 738);
            Controls.Add(xtraTabControl1);
            Controls.Add(ribbonControl_Expediente);
            Name = "FrmPacientes";
            Text = "Expediente";
            WindowState = FormWindowState.Maximized;
            Closing += new CancelEventHandler(FrmPacientesClosing);
            ((ISupportInitialize)xtraTabControl1).EndInit();
            xtraTabControl1.ResumeLayout(false);
            xtraTabPage_InformacionPersonal.ResumeLayout(false);
            xtraTabPage_Antecedentes.ResumeLayout(false);
            xtraTabPage_ExploracionFisica.ResumeLayout(false);
            xtraTabPage_Interrogatorio.ResumeLayout(false);
            xtraTabPage_LifeStyle.ResumeLayout(false);
            xtraTabPage_UserFiles.ResumeLayout(false);
            xtraTabPage_Alergias.ResumeLayout(false);
            xtraTabPage_Incapacidad.ResumeLayout(false);
            xtraTabPage_EstadoDeCuenta.ResumeLayout(false);
            xtraTabPage_Consultas.ResumeLayout(false);
            ((ISupportInitialize)ribbonControl_Expediente).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion Windows Form Designer generated code
    }
}
