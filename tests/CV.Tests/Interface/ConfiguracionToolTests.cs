using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CV.Core;
using CV.Core.Entities;
using CV.Core.Enums;
using CV.Data;
using CV.Data.Extensions;
using CV.Interface.PopUps;
using CV.Manager;
using CV.Manager.Controls;
using CV.Services;
using CV.Tests.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Xunit;

namespace CV.Tests.Interface
{
    /// <summary>
    /// The configuration tool (Configuracion.exe) - its login lets only the administrator
    /// in to FrmConfiguracion, and FrmConfiguracion's CtrlImportPacientes adds the patients of a CSV
    /// file. Modal windows are answered by a timer. The fixture gives it a new, empty database.
    /// Its country and its recovery from an unreachable server.
    /// </summary>
    public class ConfiguracionToolTests : IClassFixture<DatabaseFixture>
    {
        private const string Encabezado = "ExpedienteNo,Nombre,SegundoNombre,ApellidoPaterno,ApellidoMaterno,Direccion,Colonia,Ciudad,Estado,CodigoPostal,Telefono,FechaDeNacimiento,EstadoCivil,Peso,TipoDeSangre,Observaciones,Alergias,Antecedentes,Sintomas,Diagnostico,Medicamentos,EstudiosDeLaboratorio,FechaDeConsulta";

        [Fact]
        public void ImportingACsvFileAddsItsPatientsToTheSearch()
        {
            RunSta(() =>
            {
                // The import saves every patient for médico 1, the office's médico.
                var medico = Alta.Medico();
                Assert.Equal(1, medico.MedicoId);
                var n = Environment.TickCount % 100000;
                // In a folder of its own: Mono's file dialog deadlocks when it closes while it still
                // makes thumbnails of the images of the folder it shows.
                var carpeta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "importar" + n)).FullName;
                var archivo = Path.Combine(carpeta, "pacientes" + n + ".csv");
                File.WriteAllText(archivo, Encabezado + Environment.NewLine +
                    "I-" + n + ",Rosa" + n + ",Maria,Quintero,Salas,\"Calle 5, 120\",Centro,Monterrey,Nuevo Leon,64000,8181234567,,Casada,62 kgs,,,Penicilina,,Tos,Gripe,Paracetamol,,"
                    + Environment.NewLine +
                    "J-" + n + ",Tomas" + n + ",,Urrutia,Vega,Av. Juarez 8,Norte,Saltillo,Coahuila,25000,8449876543,,Soltero,,,,,,,,,,"
                    + Environment.NewLine);

                var avisos = new List<string>();
                using (var frm = new FrmConfiguracion(false))
                using (Responder(avisos, f =>
                {
                    // "Seleccionar Archivo": the file dialog opens on the file named below; Open is
                    // clicked at each tick until the dialog has taken it and closed.
                    if (f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm") ((Button)f.AcceptButton).PerformClick();
                    return false;
                }))
                {
                    frm.Show();
                    Find<XtraTabControl>(frm, "tab_Configuracion").SelectedTabPage = Find<XtraTabPage>(frm, "tabPage_Importar");
                    Pump(200);
                    var ctrl = Find<CtrlImportPacientes>(frm, "ctrlImportPacientes");
                    var dialogo = (OpenFileDialog)typeof(CtrlImportPacientes)
                        .GetField("openFileDialog1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ctrl);
                    dialogo.FileName = archivo;
                    Find<Button>(ctrl, "btnOpenFile").PerformClick();
                    Assert.Equal("2 pacientes encontrados", Find<Control>(ctrl, "lblNumberOfRecords").Text);

                    // Under Mono, WindowsFormsSynchronizationContext posts to the first thread
                    // that made a control in this process (an earlier test's), so the import's
                    // worker reports back to this form's thread through the form instead.
                    SynchronizationContext.SetSynchronizationContext(new ContextoDelFormulario(frm));
                    Find<Button>(ctrl, "btnImport").PerformClick();
                    // "Process Complete" is answered by the timer when the import has ended.
                    WaitFor(() => avisos.Count > 0 ? avisos : null);
                    Assert.Equal("Procesando archivo 2 de 2", Find<Control>(ctrl, "lblProgess").Text);
                    frm.Close();
                }
                Directory.Delete(carpeta, true);

                var encontrados = new PacienteService().GetSearchList(medico.Id, 1000).dt_paciente_search.Rows
                    .Cast<DataRow>().ToList();
                var rosa = encontrados.Single(r => r["NOMBRE"].ToString() == "Rosa" + n);
                Assert.Equal("I-" + n, rosa["EXPEDIENTENO"]);
                Assert.Equal("Rosa" + n + " Maria Quintero Salas", rosa["NOMBREAPELLIDOS"]);
                Assert.Equal("8181234567", rosa["TELEFONOCASA"]);
                var tomas = encontrados.Single(r => r["NOMBRE"].ToString() == "Tomas" + n);
                Assert.Equal("J-" + n, tomas["EXPEDIENTENO"]);
                Assert.Equal("Urrutia", tomas["APELLIDO"]);
            });
        }

        [Fact]
        public void OnlyTheAdministratorIsLetIn()
        {
            RunSta(() =>
            {
                var n = Environment.TickCount % 100000;
                // The office's médico is the administrator; his assistant is not.
                var medico = Alta.Medico();
                var asistente = new RecepcionistaService().Save(new Recepcionista
                {
                    NombreDeUsuario = "asistente" + n,
                    Contrasena = "Asistente2026",
                    UsuarioTipo = UsuarioTipo.Recepcionista,
                    Nombre = "Luis",
                    Apellido = "Prueba"
                });

                Assert.Equal(new[] { "FrmLogin:OK" }, IniciarSesion(asistente.Id, "Asistente2026"));
                Assert.Equal(new[] { "FrmLogin:OK", "FrmConfiguracion" }, IniciarSesion(medico.Id, Alta.Contrasena));
            });
        }

        /// <summary>
        /// With no country saved the programs run in es-MX, so dates are day-first; the
        /// country chosen in FrmConfiguracion is saved where both programs and DateHelper read it.
        /// </summary>
        [Fact]
        public void TheCountryChosenSetsTheCultureOfDates()
        {
            RunSta(() =>
            {
                var fecha = new DateTime(2026, 3, 4);
                var configuracion = new CvConfigurationManager();
                configuracion.Set(CvConfigurationKey.CULTURE, string.Empty);
                try
                {
                    Assert.Equal("04/03/2026", fecha.ToRealLocalizeShortDate());
                    using (var frm = new FrmConfiguracion(false))
                    {
                        frm.Show();
                        var pais = Find<LookUpEdit>(frm, "lkp_Pais");
                        Assert.Equal("México", pais.Text);
                        pais.SelectedIndex = pais.FindStringExact("Colombia");
                        Find<SimpleButton>(frm, "btn_Guardar").PerformClick();
                        frm.Close();
                    }
                    Assert.Equal("4/03/2026", fecha.ToRealLocalizeShortDate());
                }
                finally
                {
                    configuracion.Set(CvConfigurationKey.CULTURE, "es-MX");
                }
            });
        }

        /// <summary>
        /// When the server of network mode cannot be reached, Configuracion.exe's start
        /// offers the local database (answered Yes here) and reaches the login instead of failing in
        /// the licence check, which reads the database.
        /// </summary>
        [Fact]
        public void WithAnUnreachableServerTheToolOffersTheLocalDatabase()
        {
            RunSta(() =>
            {
                // The login offers FrmUsuarioNew first on a database without its médico.
                Alta.Medico();
                var cvSecurity = new CvSecurity();
                var servidor = CvSecurity.GetServerName();
                cvSecurity.SetWorkMode(CvSecurity.WorkMode.Network);
                cvSecurity.SetServerName("servidor-inexistente");
                var vistos = new List<string>();
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    {
                        var si = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Yes");
                        if (form.GetType().Name == "MessageBoxForm" && si != null)
                        {
                            vistos.Add(form.Text + ":Yes");
                            si.PerformClick();
                        }
                        else if (form is FrmLogin && !vistos.Contains("FrmLogin"))
                        {
                            vistos.Add("FrmLogin");
                            form.Close();
                        }
                    }
                };
                timer.Start();
                try
                {
                    typeof(FrmConfiguracion).Assembly.GetType("CV.Manager.Program")
                        .GetMethod("LoadWithOutSplash", BindingFlags.Static | BindingFlags.NonPublic)
                        .Invoke(null, null);
                }
                finally
                {
                    timer.Stop();
                    cvSecurity.SetServerName(servidor);
                    cvSecurity.SetWorkMode(CvSecurity.WorkMode.Local);
                }
                Assert.Equal(new[] { "Error:Yes", "FrmLogin" }, vistos);
            });
        }

        /// <summary>
        /// Runs Configuracion.exe's start after its checks (Program.StartProgram) and logs in with
        /// this user; returns the forms that were shown, in order (the login with its result).
        /// </summary>
        private static List<string> IniciarSesion(int usuarioId, string contrasena)
        {
            var vistos = new List<string>();
            var ticks = 0;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    // The login is answered once it has been up for half a second (its own
                    // popup of the user list opens after 250 ms).
                    if (form is FrmLogin login && !vistos.Contains("FrmLogin") && ++ticks > 5)
                    {
                        vistos.Add("FrmLogin");
                        Find<LookUpEdit>(login, "lue_NombreDeUsuario").EditValue = usuarioId;
                        Find<Control>(login, "cmbEdit_Contrasena").Text = contrasena;
                        Find<Button>(login, "btn_Login").PerformClick();
                        vistos[vistos.Count - 1] = "FrmLogin:" + login.DialogResult;
                    }
                    else if (form is FrmConfiguracion)
                    {
                        vistos.Add("FrmConfiguracion");
                        form.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                typeof(FrmConfiguracion).Assembly.GetType("CV.Manager.Program")
                    .GetMethod("StartProgram", BindingFlags.Static | BindingFlags.NonPublic)
                    .Invoke(null, new object[] { false });
            }
            finally
            {
                timer.Stop();
            }
            return vistos;
        }

        /// <summary>
        /// Each tick closes the open message boxes with OK, noting their text, and offers the other
        /// visible forms to the handler until it has acted once.
        /// </summary>
        private static IDisposable Responder(List<string> avisos, Func<Form, bool> handler)
        {
            var done = false;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        var boton = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "OK");
                        if (boton == null) continue;
                        avisos.Add(form.Text);
                        boton.PerformClick();
                    }
                    else if (!done)
                    {
                        done = handler(form);
                    }
                }
            };
            timer.Start();
            return timer;
        }

        private class ContextoDelFormulario : SynchronizationContext
        {
            private readonly Control _control;

            public ContextoDelFormulario(Control control)
            {
                _control = control;
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                _control.BeginInvoke(d, state);
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                _control.Invoke(d, state);
            }
        }

        private static T WaitFor<T>(Func<T> find) where T : class
        {
            var watch = Stopwatch.StartNew();
            T found;
            while ((found = find()) == null && watch.ElapsedMilliseconds < 20000)
                Pump(50);
            Assert.NotNull(found);
            return found;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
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
