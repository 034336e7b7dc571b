using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Core.Enums;
using CV.Interface;
using CV.Interface.PopUps;
using CV.Interface.Wizards;
using CV.Services;
using CV.Tests.Data;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using Xunit;

namespace CV.Tests.Interface
{
    /// <summary>
    /// Issue 4: the start of the main program as Program joins it - FrmLogin (with FrmUsuarioNew
    /// when no administrator exists), then MainForm for the médico who logged in. The fixture
    /// gives it a new, empty database.
    /// </summary>
    public class ShellTests : IClassFixture<DatabaseFixture>
    {
        [Fact]
        public void TheFirstAdministratorIsCreatedAndAMedicoLogsInToMainForm()
        {
            RunSta(() =>
            {
                var usuarioService = new UsuarioService();
                Assert.Empty(usuarioService.Get(UsuarioTipo.Administrador));

                // FrmLogin shows FrmUsuarioNew from its constructor when there is no administrator.
                var usuarioNewShown = false;
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var frm = Application.OpenForms.OfType<FrmUsuarioNew>().FirstOrDefault(f => f.Visible);
                    if (frm == null) return;
                    timer.Stop();
                    usuarioNewShown = true;
                    SetText(frm, "txt_NombreDeUsuario", "administrador");
                    SetText(frm, "txt_Contrasena", "Admin2026");
                    SetText(frm, "txt_ConfirmarContrasena", "Admin2026");
                    Find<Button>(frm, "btn_Aceptar").PerformClick();
                };
                timer.Start();

                var nombreDeUsuario = "medico.inicio";
                var medico = new MedicoService().Save(new Medico
                {
                    NombreDeUsuario = nombreDeUsuario,
                    Contrasena = "Medico2026",
                    UsuarioTipo = UsuarioTipo.Medico,
                    Nombre = "Laura",
                    Apellido = "Torres"
                });

                Usuario usuario;
                using (var login = new FrmLogin())
                {
                    timer.Stop();
                    Assert.True(usuarioNewShown);
                    Assert.Equal("administrador", usuarioService.Get(UsuarioTipo.Administrador).Single().NombreDeUsuario);

                    login.Show();
                    Pump(400);
                    Find<LookUpEdit>(login, "lue_NombreDeUsuario").EditValue = medico.Id;
                    Assert.Equal(nombreDeUsuario, Find<LookUpEdit>(login, "lue_NombreDeUsuario").Text);
                    SetText(login, "cmbEdit_Contrasena", "Medico2026");
                    Find<Button>(login, "btn_Login").PerformClick();

                    Assert.Equal(DialogResult.OK, login.DialogResult);
                    usuario = Program.GetUsuarioDeSesion(login.LoggedInUsuario);
                }

                var medicoSesion = Assert.IsType<Medico>(usuario);
                Assert.Equal(medico.MedicoId, medicoSesion.MedicoId);

                using (var main = new MainForm(usuario))
                {
                    main.Show();
                    Pump(200);

                    // Under Mono the caption of a maximized MDI child follows the form's own title.
                    Assert.StartsWith("Licencia Básica de Consultorio Virtual", main.Text);
                    var ribbon = main.Controls.OfType<RibbonControl>().Single();
                    Assert.Contains(ribbon.Pages.Cast<RibbonPage>(), p => p.Text == "Inicio");
                    var navBar = main.Controls.OfType<NavBarControl>().Single();
                    var grupos = navBar.Groups.Where(g => g.Visible).Select(g => g.Caption).ToList();
                    Assert.Contains("Expedientes", grupos);
                    Assert.Contains("Médicos", grupos);
                    Assert.Contains("Dashboard", grupos);
                    Assert.Contains(main.MdiChildren, f => f.Name == "FrmDashboardMedicoAcct" && f.Text == "Dashboard" && f.Visible);
                    main.ShowExpedienteReceiveNotificationTimer.Stop();
                    main.Close();
                }

                // An assistant is listed in the login form too and logs in as the Recepcionista he is.
                var recepcionista = new RecepcionistaService().Save(new Recepcionista
                {
                    NombreDeUsuario = "asistente.inicio",
                    Contrasena = "Asistente2026",
                    UsuarioTipo = UsuarioTipo.Recepcionista,
                    Nombre = "Luis",
                    Apellido = "Prueba"
                });
                using (var login = new FrmLogin())
                {
                    login.Show();
                    Pump(400);
                    Find<LookUpEdit>(login, "lue_NombreDeUsuario").EditValue = recepcionista.Id;
                    Assert.Equal("asistente.inicio", Find<LookUpEdit>(login, "lue_NombreDeUsuario").Text);
                    SetText(login, "cmbEdit_Contrasena", "Asistente2026");
                    Find<Button>(login, "btn_Login").PerformClick();

                    Assert.Equal(DialogResult.OK, login.DialogResult);
                    Assert.IsType<Recepcionista>(Program.GetUsuarioDeSesion(login.LoggedInUsuario));
                }
            });
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static void SetText(Control parent, string name, string text)
        {
            Find<Control>(parent, name).Text = text;
        }

        private static void Pump(int milliseconds)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static void RunSta(Action action)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try { action(); }
                catch (Exception ex) { error = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null) throw new Exception(error.Message, error);
        }
    }
}
