using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CV.Core;
using CV.Core.Entities;
using CV.Core.Enums;
using CV.Core.Services.Branding;
using CV.Data;
using CV.Interface;
using CV.Interface.PopUps;
using CV.Interface.Wizards;
using CV.Services;
using CV.Services.Interfaces;
using CV.Tests.Data;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using Xunit;

namespace CV.Tests.Interface
{
    /// <summary>
    /// The start of the main program as Program joins it - FrmLogin, with
    /// FrmUsuarioNew creating the office's médico (the administrator) on the empty database the
    /// fixture gives, then MainForm for that médico, who creates a patient; and the
    /// upgrade wizard before the login, and the settings the upgrade carries over.
    /// </summary>
    public class ShellTests : IClassFixture<DatabaseFixture>
    {
        [Fact]
        public void TheFirstRunFormCreatesTheMedicoWhoLogsInAndCreatesAPatient()
        {
            HiloUi.Run(() =>
            {
                var usuarioService = new UsuarioService();
                Assert.Empty(usuarioService.Get(UsuarioTipo.Administrador));

                // FrmLogin shows FrmUsuarioNew from its constructor when there is no administrator;
                // without the médico's Nombre it stays open with its message.
                string sinNombre = null;
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var frm = Application.OpenForms.OfType<FrmUsuarioNew>().FirstOrDefault(f => f.Visible);
                    if (frm == null) return;
                    timer.Stop();
                    SetText(frm, "txt_NombreDeUsuario", "laura.torres");
                    SetText(frm, "txt_Contrasena", "Medico2026");
                    SetText(frm, "txt_ConfirmarContrasena", "Medico2026");
                    SetText(frm, "txt_Apellido", "Torres");
                    Find<Button>(frm, "btn_Aceptar").PerformClick();
                    if (frm.Visible && Find<Control>(frm, "lbl_ErrorMessage").Visible) sinNombre = Find<Control>(frm, "lbl_ErrorMessage").Text;
                    SetText(frm, "txt_Nombre", "Laura");
                    Find<Button>(frm, "btn_Aceptar").PerformClick();
                };
                timer.Start();

                Usuario usuario;
                using (var login = new FrmLogin())
                {
                    timer.Stop();
                    Assert.Equal("Escriba el nombre y el apellido del médico", sinNombre);
                    var administrador = usuarioService.Get(UsuarioTipo.Administrador).Single();
                    Assert.Equal("laura.torres", administrador.NombreDeUsuario);

                    login.Show();
                    Pump(400);
                    Find<LookUpEdit>(login, "lue_NombreDeUsuario").EditValue = administrador.Id;
                    Assert.Equal("laura.torres", Find<LookUpEdit>(login, "lue_NombreDeUsuario").Text);
                    SetText(login, "cmbEdit_Contrasena", "Medico2026");
                    Find<Button>(login, "btn_Login").PerformClick();

                    Assert.Equal(DialogResult.OK, login.DialogResult);
                    usuario = Program.GetUsuarioDeSesion(login.LoggedInUsuario);
                }

                var medico = Assert.IsType<Medico>(usuario);
                Assert.Equal(("Laura", "Torres", 1), (medico.Nombre, medico.Apellido, medico.ConsultorioId));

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
                    var items = navBar.Items.Cast<NavBarItem>().ToDictionary(i => i.Name, i => i.Visible);
                    Assert.True(items["navBarItem_Consultorio_Medico_Detalle"]);
                    Assert.False(items["navBarItem_RecepcionistaMiPerfil"]);
                    Assert.Contains(main.MdiChildren, f => f.Name == "FrmDashboardMedicoAcct" && f.Text == "Dashboard" && f.Visible);

                    // Crear Expediente: FrmInsertPaciente lists the médico and the patient's chart opens.
                    timer = new System.Windows.Forms.Timer { Interval = 100 };
                    timer.Tick += (s, e) =>
                    {
                        var insert = Application.OpenForms.OfType<FrmInsertPaciente>().FirstOrDefault(f => f.Visible);
                        if (insert == null) return;
                        timer.Stop();
                        Assert.StartsWith("Laura Torres", Find<LookUpEdit>(insert, "lue_Medico").Text);
                        SetText(insert, "txtEdit_Nombre", "Pedro");
                        SetText(insert, "txtEdit_Apellido", "Ramírez");
                        insert.BeginInvoke(new Action(() => Find<Button>(insert, "btn_Aceptar").PerformClick()));
                    };
                    timer.Start();
                    ribbon.Items["barButtonItem_Paciente_Agregar"].PerformClick();
                    Pump(1000);
                    Assert.Contains(main.MdiChildren, f => f.Text.StartsWith("Expediente: Pedro"));
                    var paciente = new PacienteService().Get().Single();
                    Assert.Equal(medico.MedicoId, paciente.MedicoId);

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

        /// <summary>
        /// The start shows the upgrade wizard before the login while a previous version's
        /// folder stands beside the program's and the settings do not say UpgradedSuccessfully (the
        /// wizard saves it when it ends). The program runs from a copy of this folder named as an
        /// installation, in an AppDomain of its own.
        /// </summary>
        [Fact]
        public void TheUpgradeWizardIsShownBesideAPreviousVersionUntilItHasEnded()
        {
            Assert.Equal(new[] { true, false }, (bool[])JuntoAVersionAnterior(IniciarJuntoAVersionAnterior, null));
        }

        private static void IniciarJuntoAVersionAnterior()
        {
            var antes = Program.MostrarAsistenteDeActualizacion();
            new CvConfigurationManager().Set(CvConfigurationKey.UpgradedSuccessfully, "True");
            AppDomain.CurrentDomain.SetData("resultado", new[] { antes, Program.MostrarAsistenteDeActualizacion() });
        }

        /// <summary>
        /// The upgrade, as the wizard runs it, writes the four settings it reads from the
        /// previous version's file into the new version's.
        /// </summary>
        [Fact]
        public void TheUpgradeCarriesThePreviousVersionsSettingsIntoTheNewOnes()
        {
            var anteriores = string.Concat(ClavesCopiadas.Select((clave, i) =>
                $"<add key=\"{clave.ToString().ToUpper()}\" value=\"{ValoresAnteriores[i]}\" />"));
            Assert.Equal(ValoresAnteriores, (string[])JuntoAVersionAnterior(ActualizarDesdeLaVersion6,
                $"<configuration><appSettings>{anteriores}</appSettings></configuration>"));
        }

        private static readonly CvConfigurationKey[] ClavesCopiadas =
        {
            CvConfigurationKey.ComputerSerialNumber, CvConfigurationKey.DataSourceToConnect_ForLocalProd,
            CvConfigurationKey.SaPasswordForLocalProd, CvConfigurationKey.NotificationThresholdMinutes
        };

        private static readonly string[] ValoresAnteriores = { "SERIE-6", "servidor6", "clave6", "45" };

        private static void ActualizarDesdeLaVersion6()
        {
            IUpdateMajorService actualizacion = new UpdateMajorService();
            actualizacion.UpgradeVersion(6);
            var nueva = new CvConfigurationManager();
            AppDomain.CurrentDomain.SetData("resultado", ClavesCopiadas.Select(nueva.Get).ToArray());
        }

        /// <summary>
        /// Runs the program from a copy of this folder named as an installation, in an AppDomain of
        /// its own, beside a "v6.0" folder with Data/ and the given settings file, if any, and returns what
        /// the call left as "resultado".
        /// </summary>
        private static object JuntoAVersionAnterior(CrossAppDomainDelegate llamada, string configuracionAnterior)
        {
            var raiz = Path.Combine(Path.GetTempPath(), "actualizar" + Environment.TickCount % 100000);
            var programa = Directory.CreateDirectory(Path.Combine(raiz, "Consultorio Virtual v7.0")).FullName;
            var anterior = Directory.CreateDirectory(Path.Combine(raiz, "Consultorio Virtual v6.0", "Data")).Parent.FullName;
            if (configuracionAnterior != null)
                File.WriteAllText(Path.Combine(anterior, StealthBrandingService.ProductName + " 6.exe.Config"), configuracionAnterior);
            foreach (var archivo in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
                File.Copy(archivo, Path.Combine(programa, Path.GetFileName(archivo)));
            var dominio = AppDomain.CreateDomain("v7.0", null, new AppDomainSetup { ApplicationBase = programa });
            try
            {
                dominio.DoCallBack(llamada);
                return dominio.GetData("resultado");
            }
            finally
            {
                AppDomain.Unload(dominio);
                Directory.Delete(raiz, true);
            }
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
    }
}
