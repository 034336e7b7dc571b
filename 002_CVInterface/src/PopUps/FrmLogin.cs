/*
 * Builds the login dialog. The constructor first makes sure an administrator account exists,
 * showing FrmUsuarioNew when none does, then fills the user lookup with administrator and normal
 * users and shows the version. On the login button, the chosen name and typed password go to
 * UsuarioService.Get. A result with Id above zero is stored in LoggedInUsuario and closes the
 * dialog with OK; otherwise an error label appears, and editing either field hides it again. After
 * construction, a background task waits briefly, then returns to the UI thread to focus the lookup
 * and open its popup.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using CV.Core.Entities;
using CV.Core.Enums;
using CV.Core.Services.Branding;
using CV.Data.DataProvider;
using CV.Interface.Services;
using CV.Interface.Wizards;
using CV.Services;

using DevExpress.XtraEditors;

using Settings = CV.Interface.Properties.Settings;

namespace CV.Interface.PopUps
{
    public partial class FrmLogin : XtraForm
    {
        readonly string _productName;

        public FrmLogin() : this(false)
        {
        }

        /// <summary>
        /// Configuracion.exe (001_CV) opens it with startInSafeMode when it could not connect to the
        /// database (Modo Seguro): no users can be read then, so only the administrator
        /// (CvSecurity.AdminUserId) gets in, with the configuration tool's password
        /// (CvSecurity.AdminManagerPwd).
        /// </summary>
        public FrmLogin(bool startInSafeMode)
        {
            InitializeComponent();
            // Set before BrandUi because GetAboutBackground compares it to pick the header image.
            _productName = StealthBrandingService.ProductName;
            BrandUi();
            this.LookAndFeel.ParentLookAndFeel = null;

            if (startInSafeMode)
            {
                Text = @"Identificación de Usuarios - Modo Seguro";
                lue_NombreDeUsuario.Enabled = false;
                btn_Login.Click -= BtnLoginClick;
                btn_Login.Click += (sender, e) =>
                {
                    if (cmbEdit_Contrasena.Text == CV.Data.CvSecurity.AdminManagerPwd)
                    {
                        LoggedInUsuario = new Core.Entities.Usuario
                        {
                            Id = CV.Data.CvSecurity.AdminUserId,
                            UsuarioTipo = UsuarioTipo.Administrador
                        };
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        lbl_ErrorMessage.Visible = true;
                    }
                };
                return;
            }

            // Runs before LoginLoadUsers so that an administrator created here already appears in
            // the lookup.
            var medicoLoaded = LoadMedicoWizard();
            if (!medicoLoaded)
            {
                Environment.Exit(0);
            }

            var updateService = new UpdateService();
            groupBox1.Text = string.Format("Versión {0}", updateService.GetTextSoftwareVersion());

            LoginLoadUsers();

            BringToFront();
            SetCursor();
        }

        private void BrandUi()
        {
            Icon = Interface.Services.BrandingService.Icon;
            Text = @"Identificación de Usuarios";  
            pictureEdit1.Image = GetAboutBackground();
        }

        private System.Drawing.Bitmap GetAboutBackground()
        {
            if(_productName == StealthBrandingService.Product.ExpedienteLite)
            {
                return Properties.Resources.EL_Login;
            }

            return Properties.Resources.CVLogin_header;
        }

        /// <summary>
        /// Returns true when an administrator already exists or FrmUsuarioNew closes with OK. An
        /// Abort result ends the process with exit code 1, and any other result returns false.
        /// </summary>
        private static bool LoadMedicoWizard()
        {
            var loaded = false;
            var service = new UsuarioService();
            var listUsers = service.Get(UsuarioTipo.Administrador);
            var dsUsers = service.ToDataSet(listUsers);

            if (dsUsers.Tables["TABLE"].Rows.Count == 0)
            {
                var frm = new FrmUsuarioNew();
                var dli = frm.ShowDialog();
                if (dli == DialogResult.Abort)
                {
                    Environment.Exit(1);
                }
                if (dli == DialogResult.OK)
                {
                    loaded = true;
                }
            }
            else
            {
                loaded = true;
            }
            return loaded;
        }

        private void LoginLoadUsers()
        {
            var service = new UsuarioService();
            var users = service.Get(UsuarioTipo.Normal);
            var usersAdmin = service.Get(UsuarioTipo.Administrador);

            var dsUsers = service.ToDataSet(usersAdmin);
            var dsUsersNormal = service.ToDataSet(users);
            dsUsersNormal.Merge(service.ToDataSet(service.Get(UsuarioTipo.Recepcionista)), true);

            // Normal users are merged into the administrator DataSet so that a single table feeds
            // the lookup.
            dsUsers.Merge(dsUsersNormal, true);

            // With no users of either kind, the lookup is left unbound and empty.
            if (dsUsers.Tables["Table"].Rows.Count <= 0) return;

            // The lookup displays NombreDeUsuario but its value is Id; BtnLoginClick reads the
            // displayed Text, so the name is what gets checked.
            lue_NombreDeUsuario.Properties.DataSource = dsUsers.Tables["Table"];
            lue_NombreDeUsuario.Properties.DisplayMember = "NombreDeUsuario";
            lue_NombreDeUsuario.Properties.ValueMember = "Id";
            var lookupColname = lue_NombreDeUsuario.Properties.Columns;
            lookupColname.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NombreDeUsuario", "Nombre de usuario", 0));
            lue_NombreDeUsuario.Properties.BestFit();
            lue_NombreDeUsuario.Properties.PopupWidth = 180;
            lue_NombreDeUsuario.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
            lue_NombreDeUsuario.Properties.AutoSearchColumnIndex = 1;
        }

        private void BtnLoginClick(object sender, EventArgs e)
        {
            string nombreUsuarioLogin = lue_NombreDeUsuario.Text;
            string contrasenaLogin = cmbEdit_Contrasena.Text;

            var userService = new UsuarioService();
            var user = userService.Get(nombreUsuarioLogin, contrasenaLogin);
            var userId = user.Id;
            // Only an Id above zero counts as a match; anything else shows the error label and
            // leaves the dialog open.
            if (userId > 0)
            {
                // Set before DialogResult, so the user is available once the dialog closes with
                // OK.
                LoggedInUsuario = user;
                DialogResult = DialogResult.OK;
            }
            else
            {
                lbl_ErrorMessage.Visible = true;
            }
        }

        public Core.Entities.Usuario LoggedInUsuario { get; set; }

        private void LueNombreDeUsuarioEditValueChanged(object sender, EventArgs e)
        {
            lbl_ErrorMessage.Visible = false;
        }

        private void CmbEditContrasenaKeyDown(object sender, KeyEventArgs e)
        {
            lbl_ErrorMessage.Visible = false;
        }

        private void SetCursor()
        {

            // The 250 ms pause runs off the UI thread so the constructor can return and the form
            // can appear first. Invoke then runs the focus and popup calls on the form's own
            // thread, as Windows Forms controls require.
            Task.Factory.StartNew(() =>
            {
                Thread.Sleep(250);
                this.Invoke(new Action(() =>
                {
                    lue_NombreDeUsuario.Focus();
                    BringToFront();
                    lue_NombreDeUsuario.ShowPopup();
                }));
            });
        }

    }
}
