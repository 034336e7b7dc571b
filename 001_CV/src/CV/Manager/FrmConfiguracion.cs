using System;
using System.Windows.Forms;
using CV.Core;
using CV.Core.Services.Branding;
using CV.Data;
using CV.Manager.Controls;
using DevExpress.XtraEditors;

namespace CV.Manager
{
    /// <summary>
    /// La herramienta de configuración del administrador: la conexión a la base de datos (el modo de
    /// trabajo, el servidor y su ruta de instalación, con los que CvSecurity se conecta) y la
    /// importación de pacientes (CtrlImportPacientes). En Modo Seguro no hay conexión a la base de
    /// datos, así que solo se ofrece la conexión.
    /// </summary>
    public partial class FrmConfiguracion : XtraForm
    {
        private readonly bool _startInSafeMode;
        private readonly CvSecurity _cvSecurity;

        public FrmConfiguracion(bool startInSafeMode)
        {
            InitializeComponent();
            _startInSafeMode = startInSafeMode;
            _cvSecurity = new CvSecurity();
            Text = string.Format("Configuración de {0}", StealthBrandingService.ProductName);

            if (_startInSafeMode)
            {
                // El control de importación lee el catálogo de tipos de sangre al crearse.
                Text = string.Format("{0} - Modo Seguro", Text);
                tabPage_Importar.PageVisible = false;
            }
            else
            {
                var ctrlImportPacientes = new CtrlImportPacientes
                                              {
                                                  Name = "ctrlImportPacientes",
                                                  Dock = DockStyle.Fill
                                              };
                tabPage_Importar.Controls.Add(ctrlImportPacientes);
            }

            LoadConexion();
        }

        #region Conexión

        private void LoadConexion()
        {
            rg_ModoDeTrabajo.EditValue = _cvSecurity.GetWorkMode();
            txt_Servidor.Text = CvSecurity.GetServerName();
            txt_RutaDeInstalacion.Text = _cvSecurity.GetInstallPath();
            lkp_Pais.Properties.ValueMember = "Culture";
            lkp_Pais.Properties.DisplayMember = "Name";
            lkp_Pais.Properties.DataSource = Functions.GetLocalizationList();
            lkp_Pais.EditValue = Program.CvConfigurationManager.Get(CvConfigurationKey.CULTURE);
            ModoDeTrabajoChanged();
        }

        /// <summary>
        /// El servidor y su ruta solo cuentan en modo de red.
        /// </summary>
        private void ModoDeTrabajoChanged()
        {
            var red = Equals(rg_ModoDeTrabajo.EditValue, CvSecurity.WorkMode.Network);
            txt_Servidor.Enabled = red;
            txt_RutaDeInstalacion.Enabled = red;
        }

        private void RgModoDeTrabajoEditValueChanged(object sender, EventArgs e)
        {
            ModoDeTrabajoChanged();
            lbl_Estado.Text = string.Empty;
        }

        private void BtnGuardarClick(object sender, EventArgs e)
        {
            var workMode = Equals(rg_ModoDeTrabajo.EditValue, CvSecurity.WorkMode.Network)
                               ? CvSecurity.WorkMode.Network
                               : CvSecurity.WorkMode.Local;

            if (workMode == CvSecurity.WorkMode.Network && string.IsNullOrEmpty(txt_Servidor.Text.Trim()))
            {
                XtraMessageBox.Show("Escriba el nombre del servidor de la base de datos.", Text,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            _cvSecurity.SetWorkMode(workMode);
            if (workMode == CvSecurity.WorkMode.Network)
            {
                _cvSecurity.SetServerName(txt_Servidor.Text.Trim());
                _cvSecurity.SetInstallPath(txt_RutaDeInstalacion.Text.Trim());
            }
            // Ambos programas toman el país (su cultura) al iniciar.
            if (lkp_Pais.EditValue != null) Program.CvConfigurationManager.Set(CvConfigurationKey.CULTURE, lkp_Pais.EditValue.ToString());

            lbl_Estado.Text = _startInSafeMode
                                  ? "Configuración guardada. Reinicie el programa para conectarse."
                                  : "Configuración guardada.";
        }

        /// <summary>
        /// Prueba la conexión con la configuración guardada.
        /// </summary>
        private void BtnProbarConexionClick(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                var cvSecurity = new CvSecurity();
                lbl_Estado.Text = cvSecurity.TestConnection()
                                      ? "Conexión a la base de datos correcta."
                                      : "No se pudo conectar a la base de datos.";
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void BtnCerrarClick(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
