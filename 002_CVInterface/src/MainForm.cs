/*
 * Hosts the main MDI window. The constructor builds services and status bar panels, runs the
 * designer setup and branding, then LoadForm sets the title and activation buttons from the
 * license state, applies role-based visibility, fills the status bar, opens the dashboard for
 * doctors and starts a polling timer. Navigation and ribbon handlers open child forms through
 * OpenNewForm, which reactivates an already open window instead of opening a duplicate. Many of
 * them first check a receptionist's permission for the chosen doctor through CheckAccessByModule.
 * Timer ticks feed a background worker whose results become alert popups that can open a patient's
 * record.
 */
using CV.Interface.Classes;
using CV.Interface.Consultorios;
using CV.Interface.Dashboard;
using CV.Interface.Medicos;
using CV.Interface.Pacientes;
using CV.Interface.PopUps;
using CV.Interface.Recepcionistas;
using CV.Interface.Services;
using CV.Interface.Services.Activacion;
using CV.Interface.Services.Reports;
using CV.Interface.Wizards;
using CV.Core;
using CV.Core.Entities;
using CV.Core.Enums;
using CV.Core.Services.Branding;
using CV.Data.DataProvider;
using CV.Data.DataProvider.Notifications;
using CV.Services;
using CV.Services.Interfaces;
using CV.Services.Models.Reports;
using CV.Services.Notifications;
using CV.Services.Reports;
using DevExpress.Utils;
using DevExpress.Skins;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraRichEdit;
using DevExpress.XtraScheduler;
using InteractiveStudios.QlmLicenseLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;

namespace CV.Interface
{
    public partial class MainForm : RibbonForm
    {
        #region Properties

        /// <summary>
        /// Hold the logged-in user; SetUser sets all three, and _medico or _recepcionista is null
        /// when the user is not of that type. Handlers branch on which of the two is non-null to
        /// choose between the doctor path and the receptionist path.
        /// </summary>
        private Medico _medico;
        private Recepcionista _recepcionista;
        private Usuario _usuario;
        /// <summary>
        /// These services are created once in the constructor and reused by the handlers; other
        /// services in this class are instead created fresh inside the methods that need them.
        /// </summary>
        private readonly PacienteService _pacienteService;
        private readonly ActivacionDataProvider _activationService;
        private readonly ActivacionUiService _activacionUiService;
        private readonly IReportService _reportService;
        /// <summary>
        /// Read once when the form is created: _productName fills captions, messages and the title
        /// bar, and _domainName builds the manual and support addresses in the Ayuda handlers.
        /// </summary>
        private readonly string _productName = StealthBrandingService.ProductName;
        private readonly string _domainName = StealthBrandingService.DomainName;


        //Statusbar.
        private readonly StatusBarPanel _panel0;
        /// <summary>
        /// The status bar sections are created in the constructor and configured and added in
        /// MainFormStatusBarLoad, which adds them as _panel4, _panel0, _panel2, _panel3, _panel5,
        /// _panel6, so left to right they show user, mode, date, time, program version and database
        /// version.
        /// </summary>
        private readonly StatusBarPanel _panel2;
        private readonly StatusBarPanel _panel3;
        private readonly StatusBarPanel _panel4;
        private readonly StatusBarPanel _panel5;
        private readonly StatusBarPanel _panel6;

        /// <summary>
        /// Polls for received-record notifications; ConfigureTimers creates and starts it at the
        /// end of LoadForm, so it is null until the constructor has run LoadForm.
        /// </summary>
        public Timer ShowExpedienteReceiveNotificationTimer;

        #endregion

        #region constructor

        /// <summary>
        /// Order matters here: InitializeComponent must run before BrandUi touches the designer
        /// controls, the panels must exist before LoadForm fills them, and LoadForm runs after
        /// BrandUi so its license-specific title replaces the plain product name.
        /// </summary>
        public MainForm(Usuario usuario)
        {
            _activationService = new ActivacionDataProvider();
            _pacienteService = new PacienteService();
            _activacionUiService = new ActivacionUiService();
            _reportService = new DevExpressReportService();

            //Statusbar.
            _panel6 = new StatusBarPanel();
            _panel5 = new StatusBarPanel();
            _panel4 = new StatusBarPanel();
            _panel3 = new StatusBarPanel();
            _panel2 = new StatusBarPanel();
            _panel0 = new StatusBarPanel();

            InitializeComponent();
            BrandUi();
            LoadForm(usuario);

        }

        #endregion

        #region private methods

        /// <summary>
        /// Applies the branding icon to both the window and the ribbon and puts the product name
        /// into the About and Activar captions and the title bar; for the ExpedienteLite product
        /// the support button is hidden, so its handler cannot be reached from the ribbon.
        /// </summary>
        private void BrandUi()
        {
            Icon = BrandingService.Icon;
            ribbonControl_Main.ApplicationIcon = BrandingService.Icon.ToBitmap();
            barButtonItem_about.Caption = $"Acerca de {_productName}";
            barButtonItem_Activar.Caption = $"Activar {_productName}";
            Text = $"{_productName}";

            if (_productName == StealthBrandingService.Product.ExpedienteLite)
            {
                barButtonItem_Soporte.Visibility = BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// Runs the start-up sequence: license state first, then user access, status bar, dashboard
        /// and timers. SetUser must come before MainFormStatusBarLoad and LoadDashboard because
        /// both read the user fields it sets.
        /// </summary>
        private void LoadForm(Usuario usuario)
        {
            //Validaciones para poder ver el hacer el boton de desactivar activo/inactivo.
            var cvConfigurationManagerService = new CvConfigurationManagerService();
            // The Desactivar button starts enabled only when a key is stored in configuration; the
            // license branches below may then force it on or off.
            var key = cvConfigurationManagerService.Get(CvConfigurationKey.Key);
            var enableDesactivarButton = !string.IsNullOrEmpty(key);
            barButtonItem_Desactivar.Enabled = enableDesactivarButton;

            //Se valida primero que la activacion sea valida. Es posible que la Key ó lic seanr null.
            if (!_activationService.IsValid())
            {
                // An invalid activation falls back to the demo key and reloads the license, so the
                // checks below see the demo license instead of the invalid one.
                _activationService.SetDemoKey();
                _activationService.GetCurrentLicense();
            }

            //Create State Control. Si la licencia esta vencida, entonces invalida, sino valida, y acorde con eso se configura la barra de titulo.
            if (_activationService.IsSubscription())
            {
                // Subscription is tested first, so a subscription license never reaches the
                // evaluation, permanent or tampered branches; the expiry date is formatted once
                // and used both in the expiry message and in the title.
                string expiryDate = _activationService.ExpiryDate().ToShortDateString();

                if (_activationService.IsExpired())
                {

                    // An expired subscription is reported together with the free-mode limit on
                    // records, then the demo key is loaded again so the session continues in free
                    // mode and the title shows the demo license name.
                    var noOfExpedientes = _activacionUiService.GetMaxNoOfExpedientes();
                    string message = $"Su licencia expiró el dia {expiryDate}. \n\r\n\r{_productName} seguirá trabajando en su modalidad Gratuita con la cual únicamente podrá ver/ingresar hasta {noOfExpedientes} expedientes. \n\r\n\rPor favor contacte a uno de nuestros representante en caso de que quiera adquirir una licencia permanente.";
                    MessageBox.Show(message, "Su Licencia de SUSCRIPCION ha expirado", MessageBoxButtons.OK);

                    //Recargamos la key a DEMO, para dejar que el usuario siga usando el system.
                    _activationService.SetDemoKey();
                    _activationService.GetCurrentLicense();

                    var licenseName = _activacionUiService.GetLicenseName();
                    Text = $"Licencia {licenseName} de {_productName}";

                    barButtonItem_Desactivar.Enabled = false;

                } 
                else
                {
                    // A current subscription shows its expiry date in the title and disables both
                    // activation actions, leaving Desactivar as it was set from the stored key.
                    Text = $"Licencia de SUSCRIPCION de {_productName} - Valida hasta: {expiryDate}";

                    barButtonItem_Activar.Enabled = false;
                    barButtonItem_GenerarCodigoDeActivacion.Enabled = false;
                }
            }
            else if(_activationService.IsEvaluation())
            { 
                // Evaluation licenses keep the activation actions available but cannot be
                // deactivated.
                var licenseName = _activacionUiService.GetLicenseName();
                Text = $"Licencia {licenseName} de {_productName}";

                barButtonItem_Desactivar.Enabled = false;
            }
            else if(_activationService.IsPermanent())
            {
                // A permanent license turns off activation and enables Desactivar whether or not a
                // key was found in configuration above.
                var licenseName = _activacionUiService.GetLicenseName();
                Text = $"Licencia {licenseName} de {_productName}";

                barButtonItem_Activar.Enabled = false;
                barButtonItem_GenerarCodigoDeActivacion.Enabled = false;
                barButtonItem_Desactivar.Enabled = true;
            }
            else if(_activationService.IsKeyTampered())
            {
                // A tampered key only shows a warning: the title keeps the plain product name set
                // by BrandUi and the buttons keep their earlier state.
                MessageBox.Show("Nuestro sistema ha detectado que su licencia fue manipulada ó modificada sin autorización. Por favor contacte a uno de nuestros representantes para solucionar este problema.", Interface.Properties.Resources.ErrorTitle, MessageBoxButtons.OK);
            }
            else
            {
                //Sin licencia valida el programa sigue en su modalidad Gratuita; la barra de titulo lo indica.
                var licenseName = _activacionUiService.GetLicenseName();
                // Any other state runs in free mode: the title shows the license name and
                // Desactivar is disabled.
                Text = $"Licencia {licenseName} de {_productName}";

                barButtonItem_Desactivar.Enabled = false;
            }

            //NavBarItemLink events.
            navBarItem_Medicos_Perfil.LinkClicked += NavBarItemMedicoPerfilLinkClicked;
            // These navigation items, together with the Mi Perfil item just above, get their click
            // handlers here, while the other items are wired in the designer.
            navBarItem_Pacientes_Lista.LinkClicked += NavBarItemPacientesListaLinkClicked;
            navBarItem_Pacientes_Agregar.LinkClicked += NavBarItemPacientesAgregarLinkClicked;
            
            SetUser(usuario);

            // Child form ribbons are always merged into the main ribbon; the Merge handlers below
            // rely on merged pages being present when they select one by name.
            ribbonControl_Main.MdiMergeStyle = RibbonMdiMergeStyle.Always;

            
            MainFormStatusBarLoad();
            LoadDashboard();

            // Timers start last, after _usuario is set, because each tick passes _usuario.Id to
            // the background worker.
            ConfigureTimers();
        }
        
        /// <summary>
        /// The as casts leave _medico or _recepcionista null when the user is not of that type. A
        /// Medico instance gets doctor access whatever its UsuarioTipo; any other user gets the
        /// access of its own UsuarioTipo. A null usuario throws at usuario.UsuarioTipo.
        /// </summary>
        private void SetUser(Usuario usuario)
        {
            _usuario = usuario;
            _medico = usuario as Medico;
            _recepcionista = usuario as Recepcionista;

            // El médico del consultorio es también el Administrador: tiene las opciones de un médico.
            SetAccess(_medico != null ? UsuarioTipo.Medico : usuario.UsuarioTipo);
        }

        /// <summary>
        /// Activa / desactiva las opciones ó mmodulos del sistema acorde con el tipo de usuario.
        /// </summary>
        /// <param name="usuarioTipo"></param>
        private void SetAccess(UsuarioTipo usuarioTipo)
        {
            // Only Medico and Recepcionista change anything; any other type keeps the designer
            // state, where no group or item is hidden. For a receptionist the add-receptionist
            // ribbon button is removed from the ribbon's items rather than hidden.
            switch (usuarioTipo)
            {
                case UsuarioTipo.Medico:
                    navBarItem_RecepcionistaMiPerfil.Visible = false;
                    navBarItem_MisRecepcionistas.Visible = true;
                    navBarItem_Consultorio_Medico_Detalle.Visible = true;
                    navBarItem_Consultorio_Recepcionista_Detalle.Visible = false;
                    navBarGroup_Medicos.Visible = true;
                    navBarGroup_Dashboard.Visible = true;
                    break;
                case UsuarioTipo.Recepcionista:
                    navBarItem_RecepcionistaAgregar.Visible = false;
                    navBarItem_MisRecepcionistas.Visible = false;
                    navBarItem_RecepcionistaAgregar.Enabled = false;
                    navBarItem_Consultorio_Medico_Detalle.Visible = false;
                    navBarItem_Consultorio_Recepcionista_Detalle.Visible = true;
                    navBarGroup_Medicos.Visible = false;
                    ribbonControl_Main.Items.Remove(barButtonItem_Recepcionista_Agregar);
                    navBarGroup_Dashboard.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Returns true with no check when the user is not a receptionist. For a receptionist it
        /// asks AccessControlService whether the chosen doctor granted the module; a denied Agenda
        /// hides the Agenda group with no message, while Consultorio, CrearExpediente, Expediente
        /// and Reportes show a message naming the doctor. A denied module not listed in the switch
        /// still returns true. Example: a receptionist denied Reportes sees the message and gets
        /// false.
        /// </summary>
        private bool CheckAccessByModule(int medicoId, AccessControlModule.AccessControlModulesEnum modulo)
        {
            bool hasAccess = true;

            if (_recepcionista != null)
            {
                // The doctor record is used only for the name in the denial messages.
                var medicoService = new MedicoService();
                var medico = medicoService.Get(medicoId);

                var accessControlService = new AccessControlService();
                var accessAllow = accessControlService.CheckAccessControl(modulo, _usuario.Id, medicoId);

                if (!accessAllow)
                {
                    switch (modulo)
                    {
                        case AccessControlModule.AccessControlModulesEnum.Agenda:
                            navBarGroup_Agenda.Visible = false;
                            hasAccess = false;
                            break;
                        case AccessControlModule.AccessControlModulesEnum.Consultorio:
                            MessageBox.Show($"{medico.Nombre} {medico.Apellido} no le ha otorgado permiso para accesar al módulo 'Consultorios'.", Interface.Properties.Resources.MensajeDelSistema);
                            hasAccess = false;
                            break;
                        case AccessControlModule.AccessControlModulesEnum.CrearExpediente:
                            MessageBox.Show($"{medico.Nombre} {medico.Apellido} no le ha otorgado permiso para crear expedientes.", Interface.Properties.Resources.MensajeDelSistema);
                            hasAccess = false;
                            break;
                        case AccessControlModule.AccessControlModulesEnum.Expediente:
                            MessageBox.Show($"{medico.Nombre} {medico.Apellido} no le ha otorgado permiso para accesar al módulo 'Expedientes'.", Interface.Properties.Resources.MensajeDelSistema);
                            hasAccess = false;
                            break;
                        case AccessControlModule.AccessControlModulesEnum.Reportes:
                            MessageBox.Show($"{medico.Nombre} {medico.Apellido} no le ha otorgado permiso para accesar al módulo 'Reportes'.", Interface.Properties.Resources.MensajeDelSistema);
                            hasAccess = false;
                            break;
                    }
                }
            }

            return hasAccess;
        }

        /// <summary>
        /// Se utiliza para engrosar las secciones del statusbar del programa.
        /// </summary>
        private void MainFormStatusBarLoad()
        {
            // Fills and attaches the status bar sections; it reads _usuario, so it must run after
            // SetUser. Form scrolling is switched off here as well.
            var updateService = new UpdateService();
            VScroll = false;
            HScroll = false;


            _panel4.BorderStyle = StatusBarPanelBorderStyle.Sunken;
            _panel4.Text = $@"Usuario: {_usuario.NombreDeUsuario}";
            _panel4.AutoSize = StatusBarPanelAutoSize.Contents;
            _panel4.Alignment = HorizontalAlignment.Left;

            _panel0.BorderStyle = StatusBarPanelBorderStyle.Sunken;
            var securityService = new SecurityService();
            // The mode text depends on the work mode's string form: for Network it becomes "Modo:
            // Network  //" followed by the server name, for any other mode it is "Modo: " with the
            // mode, " | " and the computer name.
            var workMode = securityService.GetWorkMode();

            var modoText = ($@"Modo: {workMode}");

            if (workMode.ToString().Equals("Network"))
            {
                modoText += "  /" + "/" + securityService.GetServerName();
            }
            else
            {
                modoText += " | " + securityService.GetComputerName();
            }
            _panel0.Text = modoText;

            // Spring makes this section take the width left over by the sections that are sized to
            // their contents.
            _panel0.AutoSize = StatusBarPanelAutoSize.Spring;
            _panel0.Alignment = HorizontalAlignment.Left;

            _panel2.BorderStyle = StatusBarPanelBorderStyle.Sunken;
            // Date and time are written here when the form loads, from the local clock.
            _panel2.Text = DateTime.Today.ToLongDateString();
            _panel2.AutoSize = StatusBarPanelAutoSize.Contents;

            _panel3.BorderStyle = StatusBarPanelBorderStyle.Sunken;
            _panel3.Text = DateTime.Now.ToShortTimeString();
            _panel3.AutoSize = StatusBarPanelAutoSize.Contents;

            _panel5.BorderStyle = StatusBarPanelBorderStyle.Sunken;
            // Both version texts come from UpdateService; the "Versión " literal already ends with
            // a space and the template adds another, so the program version follows two spaces,
            // while "Versión BD" is followed by one.
            _panel5.Text = $"{"Versión "} {updateService.GetTextSoftwareVersion()}";
            _panel5.AutoSize = StatusBarPanelAutoSize.Contents;

            _panel6.BorderStyle = StatusBarPanelBorderStyle.Sunken;
            _panel6.Text = $"{"Versión BD"} {updateService.GetTextDatabaseVersion()}";
            _panel6.AutoSize = StatusBarPanelAutoSize.Contents;
            

            sbar_main.ShowPanels = true;
            sbar_main.Font = new Font("Tahoma", 9);
            

            // Insertion order sets the on-screen order, which is why the user section comes first
            // although it is _panel4.
            sbar_main.Panels.Add(_panel4);
            sbar_main.Panels.Add(_panel0);
            sbar_main.Panels.Add(_panel2);
            sbar_main.Panels.Add(_panel3);
            sbar_main.Panels.Add(_panel5);
            sbar_main.Panels.Add(_panel6);
            

            Controls.Add(sbar_main);
        }

        /// <summary>
        /// Carga inicial del dash cuando el usuario es médico.
        /// </summary>
        private void LoadDashboard()
        {
            //Cargamos el dashboard.
            if (_medico != null && _recepcionista == null)
            {
                // Runs only for a doctor who is not also a receptionist. OpenNewForm returns false
                // when a dashboard is already open, after activating it, and then nothing new is
                // created.
                var open = OpenNewForm(this, "FrmDashboardMedicoAcct", "Dashboard");

                if (!open) return;

                var dashboardMedico = new FrmDashboardMedicoAcct(_usuario);

                // Skips showing a dashboard form that is already disposed by the time its
                // constructor returns.
                if (dashboardMedico.IsDisposed)
                    return;

                dashboardMedico.MdiParent = this;
                dashboardMedico.Show();
            }
        }

        #endregion


        #region Medicos

        private void NavBarItemMedicoPerfilLinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Child-opening handlers follow this pattern: ask OpenNewForm with the form's type
            // name and caption, stop when it returns false because an existing window was
            // reactivated, otherwise create the form with this as MdiParent and show it.
            var open = OpenNewForm(this, "FrmMedicos", "Mi Perfil");
            if (!open) return;

            // Removing before adding keeps a single subscription however many times the profile is
            // opened, so the handler does not run several times per merge.
            ribbonControl_Main.Merge -= RibbonControlMedicoPerfilMerge;
            ribbonControl_Main.Merge += RibbonControlMedicoPerfilMerge;

            var medicoPerfilForm =
                new FrmMedicos(_usuario.Id)
                {
                    MdiParent = this
                };
            medicoPerfilForm.Show();
        }
        
        /// <summary>
        /// Selects the merged ribbon page named MedicoPerfil when the main ribbon merges a child
        /// ribbon.
        /// </summary>
        private void RibbonControlMedicoPerfilMerge(object sender, RibbonMergeEventArgs e)
        {
            MergeRibbonControl("MedicoPerfil"); //Porque el mdiparent en realidad es un xtraform que es children y no va hacer activado.
        }

        private void NavBarItemAccesoLinkClicked(object sender, NavBarLinkEventArgs e)
        {
            var open = OpenNewForm(this, "FrmMedicoConfiguracion", "Configuración Personal");
            if (!open) return;

            var medicoConfiguracionForm = new FrmMedicoConfiguracion(_usuario)
            {
                MdiParent = this
            };
            medicoConfiguracionForm.Show();
        }

        #endregion

        /// <summary>
        /// Expedinete / Pacientes
        /// </summary>

        #region Paciente

        private void NavBarItemPacientesListaLinkClicked(object sender, NavBarLinkEventArgs e)
        {

            OpenSearchExpediente();
        }

        private void NavBarItemPacientesAgregarLinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // The navigation item and the ribbon Nuevo > Expediente button share this path.
            ValidatePacienteAgregar();
        }

        private void BarButtonItemPacienteAgregarItemClick(object sender, ItemClickEventArgs e)
        {
            ValidatePacienteAgregar();
        }

        private void ValidatePacienteAgregar()
        {
            // New records are allowed only when the activation service reports no need for
            // activation; otherwise nothing happens here.
            var needsActivation = _activacionUiService.NeedsActivation();

            if (!needsActivation)
            {
                PacienteAgregar();
            }
        }

        private void PacienteAgregar()
        {

            // The insert dialog collects the record number, names and doctor; nothing is saved
            // unless it closes with OK and, for a receptionist, the chosen doctor allows creating
            // records.
            var pacienteAgregarForm = new FrmInsertPaciente(_usuario);
            var r = pacienteAgregarForm.ShowDialog();

            if (r != DialogResult.OK) return;

            var medicoId = pacienteAgregarForm.MedicoId;
            var hasAccess = CheckAccessByModule(medicoId, AccessControlModule.AccessControlModulesEnum.CrearExpediente);

            if (hasAccess)
            {
                // Only the dialog's fields are copied. After Save, the record's Id is used to get
                // the full name for the caption and to open the record form with true as third
                // argument, whereas OpenExpediente passes false.
                var paciente = new Paciente()
                {
                    ExpedienteNo = pacienteAgregarForm.ExpedienteNo,
                    Nombre = pacienteAgregarForm.Nombre,
                    SegundoNombre = pacienteAgregarForm.SegundoNombre,
                    Apellido = pacienteAgregarForm.Apellido,
                    SegundoApellido = pacienteAgregarForm.SegundoApellido,
                    MedicoId = medicoId
                };
            
                try
                {
                    _pacienteService.Save(paciente);

                    string nombre =
                        _pacienteService.GetPacienteFullName(paciente.Id);

                    var open = OpenNewForm(this, "FrmPacientes", nombre);
                    if (!open) return;

                    var frmPaciente = new FrmPacientes(_usuario, paciente.Id, true)
                    {
                        MdiParent = this
                    };

                    frmPaciente.Show();
                }
                catch (Exception exception)
                {
                    // Any failure while saving or opening is shown with the patient's name and the
                    // exception message; nothing is retried.
                    MessageBox.Show(
                        string.Format(Interface.Properties.Resources.CrearPacienteError, paciente.NombreApellido,
                            exception.Message),
                        Interface.Properties.Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion

        #region Expediente general


        /// <summary>
        /// Shared by the navigation item and the Buscar ribbon button. The search dialog returns a
        /// doctor and a patient; access to the Expediente module is checked for that doctor first,
        /// and a non-positive patient id then ends the flow without opening anything.
        /// </summary>
        private void OpenSearchExpediente()
        {
            var frmSearch = new FrmSearch(_usuario);
            var r = frmSearch.ShowDialog();

            if (r != DialogResult.OK) return;

            var medicoId = frmSearch.SelectedMedicoId;

            var hasAccess = CheckAccessByModule(medicoId, AccessControlModule.AccessControlModulesEnum.Expediente);
            if (!hasAccess) return;

            var pacienteId = frmSearch.SelectedPacienteId;
            if (pacienteId <= 0) return;

            OpenExpediente(pacienteId);
        }

        private void OpenExpediente(int pacienteId)
        {
            // The caption combines a fixed prefix with the patient's full name and is passed to
            // OpenNewForm together with the form type name; this method is also reached from the
            // buttons of received-record alerts.
            var p = _pacienteService.GetPacienteFullName(pacienteId);

            var name = "Expediente: " + p;
            
            var open = OpenNewForm(this, "FrmPacientes", name);
            if (!open) return;

            // false as third argument opens an existing record, unlike PacienteAgregar, which
            // passes true for a record it has just created.
            var pacienteForm = new FrmPacientes(_usuario, pacienteId, false);

            if (pacienteForm.IsDisposed)
                return;

            ribbonControl_Main.Merge -= RibbonControlExpedienteMerge;
            ribbonControl_Main.Merge += RibbonControlExpedienteMerge;

            pacienteForm.MdiParent = this;
            pacienteForm.Show();
        }

        private void RibbonControlExpedienteMerge(object sender, RibbonMergeEventArgs e)
        {
            // Looks up the merged page named Expediente directly, the same lookup
            // MergeRibbonControl does for the other forms.
            ribbonControl_Main.SelectedPage = ribbonControl_Main.MergedCategories.Ribbon.MergedPages["Expediente"];
        }

        #endregion

        /// <summary>
        /// Consultorios
        /// </summary>

        #region Consultorios

        private void NavBarItemConsultorioDetallesLinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // OpenNewForm is asked here and again inside LoadConsultorio with the same arguments:
            // an already open office window is activated by this first call, and LoadConsultorio
            // runs only when none is open. The office id comes from _medico; this item is hidden
            // for receptionists by SetAccess.
            var open = OpenNewForm(this, "FrmConsultorio", "Consultorio Médico");
            
            if (open)
                LoadConsultorio(_medico.ConsultorioId);
        }

        private void NavBarItemConsultorioRecepcionistaDetalleLinkClicked(object sender, NavBarLinkEventArgs e)
        {
            var open = OpenNewForm(this, "FrmBuscarRecepcionistaMedico", "Buscar Médico");
            if (!open) return;

            // A receptionist picks one of the doctors; Consultorio access is checked before the
            // selected id is tested for being positive, and the office id is then read from that
            // doctor's record.
            var frm = new FrmBuscarRecepcionistaMedico(_recepcionista);
            var r = frm.ShowDialog();

            if (r != DialogResult.OK) return;

            var medicoId = frm.SelectedRecordId;
            var accessAllow = CheckAccessByModule(medicoId, AccessControlModule.AccessControlModulesEnum.Consultorio);
            if (!accessAllow) return;

            if (frm.SelectedRecordId <= 0) return;

            var medicoService = new MedicoService();
            var medico = medicoService.Get(medicoId);

            LoadConsultorio(medico.ConsultorioId);
        }

        private void LoadConsultorio(int consultorioId)
        {
            var open = OpenNewForm(this, "FrmConsultorio", "Consultorio Médico");
            if (!open) return;

            // The form is created and the Merge handler attached before Show, so the handler is in
            // place when the child's ribbon is merged.
            var consultorioForm = new FrmConsultorio(consultorioId)
            {
                MdiParent = this
            };

            ribbonControl_Main.Merge -= RibbonControlConsultorioMerge;
            ribbonControl_Main.Merge += RibbonControlConsultorioMerge;

            consultorioForm.Show();
        }
        
        private void RibbonControlConsultorioMerge(object sender, RibbonMergeEventArgs e)
        {
            MergeRibbonControl("Consultorio");
        }

        #endregion

        /// <summary>
        /// Agenda
        /// </summary>

        #region Agenda

        private void NavBarItemAgendaLinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Doctors open their own agenda, with their own Id as owner; a user who is neither
            // doctor nor receptionist gets nothing from this handler.
            if (_medico != null)
            {
                LoadAgenda(_medico, _medico.Id);
                return;
            }

            if (_recepcionista != null)
            {
                var configService = new ConfigurationUsuarioService();
                // For a receptionist the AgendaAbierto setting decides: it is created with "TRUE"
                // when missing, and a null result or a value that parses as true opens the
                // receptionist's own agenda. bool.Parse ignores case, so "TRUE" counts as true; a
                // value that is not a boolean word throws.
                var userConfig = configService.GetOrSetIfDoesntExist(_recepcionista.Id,  ConfigUsuarioCategoria.AgendaAbierto, "TRUE");
                var showUsuarioAgenda = userConfig == null || bool.Parse(userConfig.Valor);

                if (showUsuarioAgenda)
                {
                    LoadAgenda(_recepcionista, _recepcionista.Id);
                    return;
                }

                // Otherwise the receptionist chooses a doctor, and the Agenda permission is
                // checked directly here rather than through CheckAccessByModule, so a denial shows
                // a message and does not hide the Agenda group.
                var open = OpenNewForm(this, "FrmBuscarRecepcionistaMedico", "Buscar Medico");
                if (!open) return;

                var frm = new FrmBuscarRecepcionistaMedico(_usuario);
                var r = frm.ShowDialog();

                if (r != DialogResult.OK) return;

                var medicoId = frm.SelectedRecordId;

                if (medicoId > 0)
                {
                    var medicoService = new MedicoService();
                    var medico = medicoService.Get(medicoId);

                    var accessControlService = new AccessControlService();
                    if (!accessControlService.CheckAccessControl(AccessControlModule.AccessControlModulesEnum.Agenda, _usuario.Id, medicoId))
                    {
                        MessageBox.Show($"{medico.Nombre} {medico.Apellido} no le ha otorgado permiso para accesar al módulo 'Agenda'.", Interface.Properties.Resources.MensajeDelSistema);
                        return;
                    }

                    // The logged-in receptionist opens the chosen doctor's agenda: the caller is
                    // _usuario and the owner id is the doctor's.
                    LoadAgenda(_usuario, medico.Id);
                }
            }

        }

        /// <summary>
        /// usuario is who opens the agenda and usuarioId is whose agenda it is; the owner's user
        /// name goes into the caption, so agendas of different owners get different captions. The
        /// last FrmScheduler argument is 0 at this call.
        /// </summary>
        private void LoadAgenda(Usuario usuario, int usuarioId)
        {
            var usuarioService = new UsuarioService();
            var agenda = usuarioService.Get(usuarioId);

            var name = $"Agenda de Citas - {agenda.NombreDeUsuario}";
            var open = OpenNewForm(this, "FrmScheduler", name);
            if (!open) return;

            var scheduler = new FrmScheduler(usuario, usuarioId, 0)
            {
                MdiParent = this
            };
            scheduler.Show();
        }

        #endregion

        /// <summary>
        /// Recepcionistas
        /// </summary>

        #region Recepcionistas

        private void NavBarItemRecepcionistaAgregarLinkClicked(object sender, NavBarLinkEventArgs e)
        {
            RecepcionistaAgregar();
        }

        private void NavBarItemRecepcionistaMiPerfilLinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // The caption includes the user name and the receptionist's own record is passed to
            // the profile form; this item is hidden for doctors by SetAccess.
            var name = "Mi Perfil - " + _usuario.NombreDeUsuario;
            var open = OpenNewForm(this, "FrmRecepcionistaPerfil", name);
            if (!open) return;

            var recepcionistaPerfilForm = new FrmRecepcionistaPerfil(_recepcionista)
            {
                MdiParent = this
            };
            recepcionistaPerfilForm.Show();
        }

        private void NavBarItemMisRecepcionistasLinkClicked(object sender, NavBarLinkEventArgs e)
        {
            var open = OpenNewForm(this, "FrmBuscarRecepcionista", "Buscar Recepcionista");
            if (!open) return;

            // Lists the current doctor's assistants; only an OK result with a positive id opens a
            // profile.
            var frm = new FrmBuscarRecepcionista(_medico);
            var r = frm.ShowDialog();

            if (r == DialogResult.OK && frm.SelectedRecordId > 0)
            {
                LoadMedicoRecepcionistaPerfil(frm.SelectedRecordId);
            }
        }

        private void BarButtonItemRecepcionistaAgregarItemClick(object sender, ItemClickEventArgs e)
        {
            RecepcionistaAgregar();
        }
        
        private void RecepcionistaAgregar()
        {
            // The add dialog is modal; after OK, a positive SelectedRecepcionistaId opens the new
            // assistant's profile with isNew set to true.
            var open = OpenNewForm(this, "FrmRecepcionistaAgregar", "Agregar Recepcionista");
            if (!open) return;

            var frm = new FrmRecepcionistaAgregar(_medico);
            var r = frm.ShowDialog();

            if (r == DialogResult.OK && frm.SelectedRecepcionistaId > 0)
            {
                LoadMedicoRecepcionistaPerfil(frm.SelectedRecepcionistaId, true);
            }
        }
        
        /// <summary>
        /// Loads the assistant only to build the caption, then opens the profile for the current
        /// doctor; isNew is true only when called from RecepcionistaAgregar.
        /// </summary>
        private void LoadMedicoRecepcionistaPerfil(int recepcionistaId, bool isNew = false)
        {
            var recepcionistaService = new RecepcionistaService();
            var recepcionista = recepcionistaService.Get(recepcionistaId);

            var name = "Asistente - " + recepcionista.Nombre;
            var open = OpenNewForm(this, "FrmMedicoRecepcionistaPerfil", name);
            if (!open) return;

            var medicoRecepcionistaPerfil = new FrmMedicoRecepcionistaPerfil(_medico, recepcionistaId, isNew)
            {
                MdiParent = this
            };
            medicoRecepcionistaPerfil.Show();
        }

        #endregion

        /// <summary>
        /// Reportes
        /// </summary>

        #region Reportes

        private void NavBarItemCentroDeReportesLinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Doctors open their own report center using _medico.MedicoId. Receptionists pick a
            // doctor, and reports open only when access is granted and the selected id is
            // positive. Any other user gets nothing.
            if (_medico != null)
            {
                LoadReport(_medico, _medico.MedicoId);
            }
            else if (_recepcionista != null)
            {
                var open = OpenNewForm(this, "FrmBuscarRecepcionistaMedico", "Buscar Medico");
                if (!open) return;

                var frm = new FrmBuscarRecepcionistaMedico(_recepcionista);
                var r = frm.ShowDialog();

                if (r == DialogResult.OK)
                {
                    var medicoId = frm.SelectedRecordId;
                    var accessAllow = CheckAccessByModule(medicoId, AccessControlModule.AccessControlModulesEnum.Reportes);

                    if (accessAllow && frm.SelectedRecordId > 0)
                        LoadReport(_recepcionista, frm.SelectedRecordId);
                }
            }
        }

        private void LoadReport(Usuario usuario, int medicoId)
        {
            // The caption names the doctor only when a receptionist opens it. Example: a
            // receptionist choosing doctor Nombre Apellido gets "Centro de Reportes  - Médico
            // Nombre Apellido", with two spaces; a doctor gets "Centro de Reportes " with a
            // trailing space.
            var isRecepcionista = false;
            if (usuario as Recepcionista != null)
            {
                isRecepcionista = true;
            }

            var medicoService = new MedicoService();
            var medico = medicoService.Get(medicoId);
            var recepcionistaMrdicoId = isRecepcionista ? $" - Médico {medico.Nombre} {medico.Apellido}" : String.Empty;
            var name = $"Centro de Reportes {recepcionistaMrdicoId}";

            var open = OpenNewForm(this, "FrmReportes", name);
            if (!open) return;

            // The caption passed to OpenNewForm also becomes the form's Text.
            var reportesForm = new FrmReportes(usuario, medicoId)
            {
                Text = name,
                MdiParent = this
            };

            reportesForm.Show();
        }

        #endregion

        /// <summary>
        /// Barra de herramientas
        /// </summary>

        #region Ribbon

        private void BarButtonItemPegarItemClick(object sender, ItemClickEventArgs e)
        {
            // Each edit button finds the focused control in the active child and forwards a named
            // action; nothing happens unless that control is a DevExpress TextBoxMaskBox.
            var ctl = FindControl();
            CutCopyPaste(ctl, "Paste");
        }

        private void BarButtonItemCopiarItemClick(object sender, ItemClickEventArgs e)
        {
            var ctl = FindControl();
            CutCopyPaste(ctl, "Copy");
        }

        private void BarButtonItemCortarItemClick(object sender, ItemClickEventArgs e)
        {
            var ctl = FindControl();
            CutCopyPaste(ctl, "Cut");
        }

        private void BarButtonItemDeshacerItemClick(object sender, ItemClickEventArgs e)
        {
            var ctl = FindControl();
            CutCopyPaste(ctl, "Undo");
        }

        #endregion

        #region Ayuda

        private void BarButtonItemAboutItemClick(object sender, ItemClickEventArgs e)
        {
            var aboutForm = new FrmAboutCv();
            aboutForm.ShowDialog();
        }

        private void BarButtonItemConfiguracionItemClick(object sender, ItemClickEventArgs e)
        {

            // Asks first and launches the configuration tool through
            // Functions.ConfigurationManagerOpen only after Yes; any exception from the launch is
            // shown with its message.
            var message = $"{_productName} se cerrará para poder abrir la Herramienta de Configuración. ¿Desea continuar?";
            DialogResult r = MessageBox.Show(message, Properties.Resources.MensajeDelSistema, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (r == DialogResult.Yes)
            {
                try
                {
                    var functions = new Functions();
                    functions.ConfigurationManagerOpen();
                }
                catch (Exception exception)
                {
                    MessageBox.Show($"Un error se ha producido al cargar el la Herramienta de Configuración. \n\r\n\r{exception.Message}", Properties.Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void BarButtonItemActualizacionesItemClick(object sender, ItemClickEventArgs e)
        {
            // Checks for updates only after a Yes answer; exceptions from
            // UpdateService.CheckForUpdate are caught and shown.
            var message = $"{_productName} verificará si existen actualización gratuitas para su aplicación. Para esto debe de contar con una conexión de Internet activa. ¿Desea continuar?";
            DialogResult r = MessageBox.Show(message, Properties.Resources.MensajeDelSistema, MessageBoxButtons.YesNo, MessageBoxIcon.Information);

            if (r == DialogResult.Yes)
            {
                try
                {
                    var updateService = new UpdateService();
                    updateService.CheckForUpdate();
                }
                catch (Exception exception)
                {
                    MessageBox.Show($"Un error se ha producido al buscar actualizaciones.\r\n\r\n{exception.Message}", Properties.Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void BarButtonItemManualItemClick(object sender, ItemClickEventArgs e)
        {
            DialogResult r = MessageBox.Show($"Para utilizar el Manual de Usuario en linea de {_productName} es necesario que su computadora cuente con una conexión de Internet activa. ¿Desea continuar?", Properties.Resources.MensajeDelSistema, MessageBoxButtons.YesNo, MessageBoxIcon.Information);

            if (r == DialogResult.Yes)
            {
                try
                {
                    // Process.Start hands the address built from _domainName to the system's
                    // default handler; a failure to start it is reported as a connection error.
                    var url = $"http://www.{_domainName}/manual-de-usuario/";
                    Process.Start(url);
                }
                catch (Exception exception)
                {
                    MessageBox.Show($"Un error se ha producido al conectarse a Internet. {exception.Message}\r\n\r\n", Properties.Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void BarButtonItemSoporteItemClick(object sender, ItemClickEventArgs e)
        {
            DialogResult r = MessageBox.Show("Para contactar a nuestro departamento de Soporte Técnico es necesario que su computadora cuente con una conexión de Internet activa. ¿Desea continuar?", Properties.Resources.MensajeDelSistema, MessageBoxButtons.YesNo, MessageBoxIcon.Information);

            if (r == DialogResult.Yes)
            {
                try
                {
                    // A mail link to the support mailbox on _domainName with a preset subject,
                    // opened by the default mail handler.
                    var url = $"mailto:soporte@{_domainName}?subject=Soporte técnico";
                    Process.Start(url);
                }
                catch (Exception exception)
                {
                    MessageBox.Show($"Un error se ha producido al conectarse a Internet. {exception.Message}\r\n\r\n", Properties.Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion

        #region Sesion

        private void BarSubItemSalirItemClick(object sender, ItemClickEventArgs e)
        {
            // Application.Exit closes all forms and ends the message loop; a No answer keeps the
            // session running.
            DialogResult r = MessageBox.Show("¿Desea terminar su sesión?", Properties.Resources.MensajeDelSistema, MessageBoxButtons.YesNo, MessageBoxIcon.Information);

            if (r == DialogResult.Yes)
            {
                Application.Exit();
            }
        }

        #endregion

        #region Listado


        private void BarButtonItemListadoEditarItemClick(object sender, ItemClickEventArgs e)
        {
            var frmEditarListado = new FrmEditarListado();
            frmEditarListado.ShowDialog();
        }

        private void BarButtonItemCodigoDeActivacionItemClick(object sender, ItemClickEventArgs e)
        {
            var frmCodigoDeActivacion = new FrmCodigoDeActivacion();
            frmCodigoDeActivacion.ShowDialog();
        }

        private void BarButtonItemActivarItemClick(object sender, ItemClickEventArgs e)
        {
            // The activation wizard is told to go to login when it finishes; an OK result closes
            // the application, while any other result leaves it running.
            var activacion = new Interface.Wizards.FrmActivacion(Interface.Wizards.FrmActivacion.ActionWhenFinishEnum.GoToLogin);
            var dr = activacion.ShowDialog();

            // cerramos el programa porque el usuario se activo sastifactoriamente.
            if (dr == DialogResult.OK)
                Application.Exit();
        }

        private void BarButtonItemDesactivarItemClick(object sender, ItemClickEventArgs endregion)
        {
            // A fresh provider is created here instead of using _activationService. The stored key
            // is read up front but is used only if the user confirms.
            var activacionDataProvider = new ActivacionDataProvider();
            var wasActivatedOverTheInternet = activacionDataProvider.WasActivatedOverTheInternet();
            

            var cvConfigurationManagerService = new CvConfigurationManagerService();
            var key = cvConfigurationManagerService.Get(CvConfigurationKey.Key);

            // A license that was not activated over the Internet cannot be deactivated here; the
            // user is sent to a representative and nothing else runs.
            if (!wasActivatedOverTheInternet)
            {
                MessageBox.Show(@"Su licencia no puede ser desactivada por medio de Internet. Por favor contacte a uno de nuestros representantes para realizar la desactivación.", Interface.Properties.Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                try
                {
                    DialogResult r = MessageBox.Show("¿Desea continuar con la desactivación de su licencia?", Properties.Resources.MensajeDelSistema, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (r == DialogResult.Yes)
                    {
                        // The provider's message is shown whatever the outcome; only an OK status
                        // ends the process.
                        var deactivationResponse = activacionDataProvider.DeactivateLicense(key);
                        MessageBox.Show(deactivationResponse.Message);

                        if (deactivationResponse.Status == ELicenseStatus.OK)
                        {
                            MessageBox.Show("A continuación se cerrara el programa.", Properties.Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // Environment.Exit ends the process at once with exit code 1, without
                            // the form-closing sequence that Application.Exit runs.
                            Environment.Exit(1);
                        }
                        else
                        {
                            MessageBox.Show("Un error se ha producido al intentar de desactivar su licencia. \r\n\r\n Por favor contacte a uno de nuestros representantes para realizar la desactivación.\r\n\r\n", Properties.Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        

                    }
                }
                catch (Exception exception)
                {
                    // Any exception from the confirmation onward, including from
                    // DeactivateLicense, lands here with its message appended.
                    MessageBox.Show(
                        $"Un error se ha producido al intentar de desactivar su licencia. \r\n\r\n Por favor contacte a uno de nuestros representantes para realizar la desactivación.\r\n\r\n {exception.Message}", Properties.Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }


        #endregion

        private void BarButtonItem1ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenSearchExpediente();
        }

        /// <summary>
        /// Looks only at MDI children that contain focus and returns the first focused control
        /// found under their direct children; returns null when no child has focus, which
        /// CutCopyPaste then ignores.
        /// </summary>
        private Control FindControl()
        {
            foreach (Form f in MdiChildren)
            {
                if (f.ContainsFocus)
                {
                    foreach (Control c in f.Controls)
                    {
                        var active = GetActiveControlOnSender(c);
                        if (active != null) return active;
                    }
                }
            }
            return null;
        }

        public Control GetActiveControlOnSender(Control sender)
        {
            // Null-safe entry to GetActiveControl.
            return sender != null ? GetActiveControl(sender) : null;
        }

        /// <summary>
        /// Follows the path of focused controls downward. Returns null when control has no focus;
        /// otherwise takes the first child containing focus, returning it if it has no children and
        /// recursing if it has some; when no child holds focus the control itself is returned.
        /// Example: Panel &gt; GroupBox &gt; mask box, all containing focus, returns the mask box.
        /// </summary>
        private static Control GetActiveControl(Control control)
        {
            if (!control.ContainsFocus) return null;

            foreach (Control c in control.Controls)
            {
                if (!c.ContainsFocus) continue;

                return c.Controls.Count == 0 ? c : GetActiveControl(c);
            }
            return control;
        }

        //Copy, Cut, Paste, SelectAll, Undo
        private static void CutCopyPaste(Control ctl, string action)
        {
            // The is test also rejects null, so a missing focus target does nothing. The ribbon
            // passes Cut, Copy, Paste and Undo; SelectAll is handled as well, and any other string
            // is ignored.
            if (!(ctl is TextBoxMaskBox)) return;

            switch (action)
            {
                case "Cut":
                    ((TextBoxMaskBox)ctl).Cut();
                    break;
                case "Copy":
                    ((TextBoxMaskBox)ctl).Copy();
                    break;
                case "Paste":
                    ((TextBoxMaskBox)ctl).Paste();
                    break;
                case "SelectAll":
                    ((TextBoxMaskBox)ctl).MaskBoxSelectAll();
                    break;
                case "Undo":
                    ((TextBoxMaskBox)ctl).MaskBoxUndo();
                    break;
            }
        }

        /// <summary>
        /// Validamos si la ventana que quiere abrir esta activa y la activamos; si no esta activa la abrimos.
        /// </summary>
        /// <param name="mdiParent">Ventana que envia la solicitud.</param>
        /// <param name="mdiChildName">Objeto a evaluar.</param>
        /// <param name="formCaption">Titulo de la ventana a validar o a abrir.</param>
        /// <returns>True es que si se quiere abrir la ventana.</returns>
        public bool OpenNewForm(XtraForm mdiParent, string mdiChildName, string formCaption)
        {
            // Functions.OpenNewForm reports, for the given name and caption, whether a matching
            // child is open and at which position; IndexOfOpenedForm is used directly as an index
            // into MdiChildren.
            var functions = new Functions();
            var openForm = functions.OpenNewForm(mdiParent, mdiChildName, formCaption);

            if (openForm.IsFormAlreadyOpen)
            {
                MdiChildren[openForm.IndexOfOpenedForm].Activate();
            }

            // true means the caller should create and show the form; false means an existing
            // window was activated instead.
            var okToOpenForm = !openForm.IsFormAlreadyOpen;
            return okToOpenForm;
        }

        /// <summary>
        /// Public so other forms can show the activation popup with their current record count. An
        /// OK result reloads and validates the license, clears the title and closes the
        /// application; any other result changes nothing.
        /// </summary>
        public void LoadActivationScreen(int noOfCurrentExpedientes)
        {
            Interface.PopUps.FrmActivacion frmActivacion = new Interface.PopUps.FrmActivacion(noOfCurrentExpedientes);
            if (frmActivacion.ShowDialog() == DialogResult.OK)
            {
                _activationService.GetCurrentLicense();
                _activationService.ValidateLicense(false);
                Text = string.Empty;

                Application.Exit();
            }
        }

        private void NavBarItemDashboardLinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Same flow as LoadDashboard but without its user-type check; the Dashboard group is
            // hidden for receptionists by SetAccess.
            var open = OpenNewForm(this, "FrmDashboardMedicoAcct", "Dashboard");

            if (!open) return;

            var dashboardMedico = new FrmDashboardMedicoAcct(_usuario);

            if (dashboardMedico.IsDisposed)
                return;


            dashboardMedico.MdiParent = this;
            dashboardMedico.Show();
        }

        private void BgwLicenseCheckDoWork(object sender, DoWorkEventArgs e)
        {

        }
        private void BgwLicenseCheckRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        private void XtraTabbedMdiManagerMainSelectedPageChanged(object sender, EventArgs e)
        {
            // When the user switches MDI tabs and at least one child ribbon page is merged, the
            // first merged page is selected.
            if (ribbonControl_Main.MergedCategories.Ribbon.MergedPages.Count > 0)
                ribbonControl_Main.SelectedPage = ribbonControl_Main.MergedCategories.Ribbon.MergedPages[0];
        }

        private void MergeRibbonControl(string ribbonToMergeName)
        {
            // Selects a merged page by name; the name must match a page name in the merged child
            // ribbon.
            ribbonControl_Main.SelectedPage = ribbonControl_Main.MergedCategories.Ribbon.MergedPages[ribbonToMergeName];
        }

        private void ConfigureTimers()
        {
            // A Windows Forms timer, so ticks run on the UI thread; the first poll comes one
            // interval after Start, not immediately.
            ShowExpedienteReceiveNotificationTimer = new Timer
            {
                Interval = 60000 //60 seconds //1 minute
            };
            ShowExpedienteReceiveNotificationTimer.Tick += ExpedienteReceivedNotificationTimerTick;
            ShowExpedienteReceiveNotificationTimer.Start();
        }
        private void ExpedienteReceivedNotificationTimerTick(object sender, EventArgs e)
        {
            LoadExpedienteReceivedNotificationsAsync();
        }

        // BGW
        private void LoadExpedienteReceivedNotificationsAsync()
        {
            // Skips a tick while the previous query is still running, so only one query runs at a
            // time; the user id goes in as the argument so the worker never reads form fields.
            if (!bgwExpedienteReceiveNotification.IsBusy)
            {
                bgwExpedienteReceiveNotification.RunWorkerAsync(_usuario.Id);
            }
        }

        private void bgwExpedienteReceiveNotification_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread: it fetches the user's notifications and hands them back
            // through e.Result without touching any control.
            int userId = (int)e.Argument;
            ExpedienteSentNotificationService expedienteSentNotificationService =
                new ExpedienteSentNotificationService();
            var notifications = expedienteSentNotificationService.GetForUser(userId);
            e.Result = notifications;
        }

        private void bgwExpedienteReceiveNotification_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs back on the UI thread. A failed query or a null result shows no alerts and
            // removes no notifications.
            if (e.Error != null || e.Result == null)
                return;
            List<ExpedienteSentNotification> notifications =
                (List<ExpedienteSentNotification>)e.Result;
            ExpedienteSentNotificationService expedienteSentNotificationService =
                new ExpedienteSentNotificationService();
            foreach (var notification in notifications)
            {
                // Each notification gets its own alert with one button whose name carries the
                // patient id after an underscore, e.g. btnOpenExpediente_42 for patient 42; the
                // click handler parses the id back from that name.
                AlertButton alertButtonExpediente = new AlertButton
                {
                    Hint = "Abrir Expediente",
                    Name = "btnOpenExpediente_" + notification.PacienteId.ToString(),
                    Visible = true,
                    State = AlertButtonState.Normal,
                    ImageIndex = 1,
                    Image = imageCollection1.Images["loadfrom_16x16.png"]
                };
                AlertControl expedienteReceivedAlert = new AlertControl();
                expedienteReceivedAlert.Buttons.Add(alertButtonExpediente);
                // The alert is set to stay 60000 ms, the same length as the polling interval.
                expedienteReceivedAlert.AutoFormDelay = 60000;
                expedienteReceivedAlert.AllowHotTrack = false;
                AlertInfo info = new AlertInfo("Expediente", notification.Message, false);
                expedienteReceivedAlert.ButtonClick += expedienteReceivedAlert_BtnOpenExpedienteClick;
                expedienteReceivedAlert.FormClosing += alertControl1_FormClosing;
                expedienteReceivedAlert.Show(this, info);
                // The notification is removed through the service right after its alert is shown,
                // so a later poll does not show it again.
                expedienteSentNotificationService.Remove(notification);
            }
        }

        private void expedienteReceivedAlert_BtnOpenExpedienteClick(object sender, AlertButtonClickEventArgs e)
        {
            // Example: btnOpenExpediente_42 contains the prefix, splits on '_' into two parts and
            // opens the record for patient 42. A name with a different number of underscores is
            // ignored, and a non-numeric second part makes Convert.ToInt32 throw.
            int idx = e.ButtonName.IndexOf("btnOpenExpediente", System.StringComparison.InvariantCultureIgnoreCase);
            if (idx >= 0)
            {
                string[] arrSeparator = e.ButtonName.Split('_');
                if (arrSeparator.Length == 2)
                {
                    int pacientId = Convert.ToInt32(arrSeparator[1]);
                    this.OpenExpediente(pacientId);
                }
            }

        }

        private void alertControl1_FormClosing(object sender, DevExpress.XtraBars.Alerter.AlertFormClosingEventArgs e)
        {
            // Closing is cancelled for every reason except CloseAll, so an alert stays on screen
            // until all alerts are closed together.
            e.Cancel = e.CloseReason != AlertFormCloseReason.CloseAll;
        }

        private void barButtonItem2_HojaDiaria_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The filter settings and the request use the same report id, 5; the request runs for
            // the current user with 0 as its third argument, and only the start and end dates are
            // taken from the settings.
            ReportCriteriaModel filterSettings = _reportService.GetFilterSettings(5);


            var request = new RunReportRequest(5, _usuario.Id, 0)
            {
                StartDate = filterSettings.StartDate,
                EndDate = filterSettings.EndDate
            };

            _reportService.RunReport(request);


        }
    }
}
