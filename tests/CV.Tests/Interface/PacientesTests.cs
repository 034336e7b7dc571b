/*
 * Drives the patient screens from the UI, inside HiloUi.Run. Each test makes a médico with Alta,
 * opens MainForm or a FrmPacientes chart, and clicks ribbon items and buttons it finds by control
 * name. A modal window blocks the clicking code until it closes, so Responder starts a WinForms
 * timer first. On each tick the timer closes message boxes and offers the other open forms to the
 * test's handler, whose action it queues once with BeginInvoke. WaitFor and Pump keep
 * Application.DoEvents turning while they poll, and Unico keeps names distinct so each chart title
 * matches only its own patient.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Core.Enums;
using CV.Interface;
using CV.Interface.Pacientes;
using CV.Services;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using CV.Tests.Data;
using Xunit;

namespace CV.Tests.Interface
{
    /// <summary>
    /// Create a patient from MainForm (FrmInsertPaciente), find it with
    /// Buscar (FrmSearch), save chart tabs and see them again, delete it (FrmDeletePaciente).
    /// Modal windows are answered by a timer: message boxes with OK (or No), the program's own
    /// dialogs by the handler each test gives.
    /// </summary>
    public class PacientesTests : IClassFixture<DatabaseFixture>
    {
        [Fact]
        public void ANewPatientIsCreatedFromMainFormAndItsChartOpens()
        {
            HiloUi.Run(() =>
            {
                var usuario = Alta.Medico();
                // The chart is later found only by its title, so the name must be unique to this
                // run of the test.
                var nombre = "Ana" + Unico();
                var avisos = new List<string>();
                // The handler sets this flag on a timer tick, so it is read only after the chart
                // has appeared.
                var sinApellidoRechazado = false;

                using (var main = new MainForm(usuario))
                using (Responder(avisos, f => !(f is FrmInsertPaciente insert) || !insert.Visible ? null : (Action)(() =>
                {
                    SetText(insert, "txtEdit_Nombre", nombre);
                    // PerformClick returns only after the modal message box closes. The timer
                    // closes it from inside that box's message loop, so avisos already holds its
                    // caption on the next line.
                    Find<Button>(insert, "btn_Aceptar").PerformClick();
                    // Without Apellido the form stays open after showing its message.
                    sinApellidoRechazado = insert.Visible && avisos.Contains("Mensaje del Sistema");
                    SetText(insert, "txtEdit_Apellido", "Ruiz");
                    Find<Button>(insert, "btn_Aceptar").PerformClick();
                })))
                {
                    main.Show();
                    Pump(200);
                    // The insert dialog this opens is filled by the handler; the new chart is then
                    // looked for among MainForm's MDI children.
                    Ribbon(main).Items["barButtonItem_Paciente_Agregar"].PerformClick();

                    // The title joins the name and the Apellido typed in the dialog, for example
                    // "Expediente: Ana345671 Ruiz".
                    var chart = WaitFor(() => main.MdiChildren.OfType<FrmPacientes>().FirstOrDefault(f => f.Text == "Expediente: " + nombre + " Ruiz"));
                    Assert.True(sinApellidoRechazado);
                    Assert.Equal(nombre, Find<Control>(chart, "txtEdit_Nombre").Text);
                    chart.Close();
                    Cerrar(main);
                }
            });
        }

        [Fact]
        public void BuscarFindsThePatientAndOpensItsChart()
        {
            HiloUi.Run(() =>
            {
                var usuario = Alta.Medico();
                var paciente = NuevoPaciente(usuario, "Beto" + Unico());
                var encontrado = 0;

                using (var main = new MainForm(usuario))
                using (Responder(new List<string>(), f => !(f is FrmSearch search) || !search.Visible || !Find<Button>(search, "btn_Aceptar").Enabled ? null : (Action)(() =>
                {
                    SetText(search, "txtEdit_Search", paciente.Nombre + " " + paciente.Apellido);
                    // SelectedPacienteId is read right after the text is set and before Aceptar;
                    // the assertion below expects it to be the patient's id already.
                    encontrado = search.SelectedPacienteId;
                    Find<Button>(search, "btn_Aceptar").PerformClick();
                })))
                {
                    main.Show();
                    Pump(200);
                    Ribbon(main).Items["barButtonItem1"].PerformClick();

                    var chart = WaitFor(() => main.MdiChildren.OfType<FrmPacientes>().FirstOrDefault(f => f.Text == "Expediente: " + paciente.PacienteFullName));
                    Assert.Equal(paciente.Id, encontrado);
                    chart.Close();
                    Cerrar(main);
                }
            });
        }

        [Fact]
        public void AntecedentesAndTheLedgerAreSavedAndShownWhenTheChartIsReopened()
        {
            HiloUi.Run(() =>
            {
                var usuario = Alta.Medico();
                var paciente = NuevoPaciente(usuario, "Carla" + Unico());
                var listados = new ListadoService();
                // A form of payment is added only when none exists, because ItemIndex = 0 below
                // needs at least one item.
                if (new FormaDePagoService().Get().Count == 0) listados.Add(Listado.FormaDePago, "Efectivo");
                listados.Add(Listado.CargoConcepto, "Consulta " + Unico());
                // Last() is taken as the concepto added just above.
                var concepto = new CV.Data.DataProvider.CargoConceptoDataProvider().Get().Last();

                // The handler answers no form, so only message boxes are closed during this test.
                using (Responder(new List<string>(), f => null))
                {
                    var chart = AbrirExpediente(usuario, paciente.Id);
                    Find<Control>(chart, "memoEdit_Ant_Patologicos").Text = "Asma desde la infancia";
                    // The Antecedentes tab is brought to the front before its heredo-familiar
                    // control is filled and its Agregar button clicked.
                    Mostrar(chart, "xtraTabPage_Antecedentes");
                    var heredo = Find<Control>(chart, "ctrHeredoFamiliares1");
                    SetText(heredo, "comboBoxEdit_Enfermedad", "Diabetes");
                    SetText(heredo, "comboBoxEdit_Familiar", "Padre");
                    Find<Button>(heredo, "btn_Agregar").PerformClick();
                    // Zero is set so the reopened chart can show that a zero Silverman value is
                    // kept.
                    Find<SpinEdit>(chart, "spinEdit_Silverman").EditValue = 0m;

                    Mostrar(chart, "xtraTabPage_EstadoDeCuenta");
                    Find<LookUpEdit>(chart, "lue_CargoTipo").ItemIndex = 0;
                    Find<LookUpEdit>(chart, "lue_Concepto").EditValue = concepto.Id;
                    // The charge of 500 and the payment of 200 give a balance of 200 − 500 = −300,
                    // which the reopened chart must show.
                    Find<CalcEdit>(chart, "calcEdit_Importe").EditValue = 500m;
                    Find<Button>(chart, "btn_AgregarCargo").PerformClick();
                    Find<LookUpEdit>(chart, "lue_FormaDePago").ItemIndex = 0;
                    Find<CalcEdit>(chart, "calcEdit_Monto").EditValue = 200m;
                    Find<Button>(chart, "btn_AgregarPago").PerformClick();

                    // Saved before Close; the reopened chart is a new FrmPacientes, so whatever it
                    // shows was read back.
                    Ribbon(chart).Items["barButtonItem_SaveExpediente"].PerformClick();
                    chart.Close();

                    chart = AbrirExpediente(usuario, paciente.Id);
                    Assert.Equal("Asma desde la infancia", Find<Control>(chart, "memoEdit_Ant_Patologicos").Text);
                    var enfermedades = Find<DevExpress.XtraGrid.GridControl>(chart, "gridControl_Enfermedades");
                    // Single requires exactly one heredo-familiar row after reopening.
                    var fila = ((System.Data.DataTable)enfermedades.DataSource).Rows.Cast<System.Data.DataRow>().Single();
                    Assert.Equal("Diabetes", fila["ENFERMEDAD"]);
                    Assert.Equal("Padre", fila["FAMILIAR"]);
                    Assert.Equal(0m, Find<SpinEdit>(chart, "spinEdit_Silverman").EditValue);
                    // {0:c} formats with the thread's current culture, the same as the label is
                    // expected to use.
                    Assert.Equal(string.Format("Saldo: {0:c}", -300m), Find<Control>(chart, "label_Saldo").Text);
                    chart.Close();
                }
            });
        }

        [Fact]
        public void DeletingThePatientClosesItsChart()
        {
            HiloUi.Run(() =>
            {
                var usuario = Alta.Medico();
                var paciente = NuevoPaciente(usuario, "Dora" + Unico());

                using (Responder(new List<string>(), f => !(f is FrmDeletePaciente delete) || !delete.Visible ? null : (Action)(() =>
                {
                    Find<CheckEdit>(delete, "checkEdit_Confirmar").Checked = true;
                    Find<Button>(delete, "btn_Eliminar").PerformClick();
                })))
                {
                    var chart = AbrirExpediente(usuario, paciente.Id);
                    // Opens FrmDeletePaciente, which the handler confirms and accepts; the click
                    // has returned by the time the chart's visibility is checked.
                    Ribbon(chart).Items["barButtonItem_DeletePaciente"].PerformClick();

                    Assert.False(chart.Visible);
                    // The test expects Get of a deleted id to return a patient whose Id is 0.
                    Assert.Equal(0, new PacienteService().Get(paciente.Id).Id);
                }
            });
        }

        #region Helpers
        /// <summary>
        /// Shared by all tests of the class; Interlocked.Increment gives each call its own value
        /// even across threads.
        /// </summary>
        private static int _unico;

        private static string Unico()
        {
            // Example: a TickCount of 1234567 gives 34567, and the first call appends 1, giving
            // "345671".
            return (Environment.TickCount % 100000).ToString() + Interlocked.Increment(ref _unico);
        }

        /// <summary>
        /// The patient as MainForm saves it after FrmInsertPaciente.
        /// </summary>
        private static Paciente NuevoPaciente(Usuario medico, string nombre)
        {
            // Alta.Medico's user is cast to Medico to read MedicoId, which links the patient to
            // the médico.
            var paciente = new Paciente { Nombre = nombre, SegundoNombre = string.Empty, Apellido = "Lopez", SegundoApellido = "Mora", MedicoId = ((Medico)medico).MedicoId };
            new PacienteService().Save(paciente);
            return paciente;
        }

        private static FrmPacientes AbrirExpediente(Usuario usuario, int pacienteId)
        {
            var chart = new FrmPacientes(usuario, pacienteId);
            chart.Show();
            // The chart's title starts with "Expediente: " once it has loaded its patient; the
            // result of the wait is not needed.
            WaitFor(() => chart.Text.StartsWith("Expediente: ") ? chart : null);
            return chart;
        }

        /// <summary>
        /// Brings a chart tab to the front; a button on a hidden tab does not click.
        /// </summary>
        private static void Mostrar(Form chart, string tabPage)
        {
            // The page's parent is cast to TabControl to select it.
            var page = Find<TabPage>(chart, tabPage);
            ((TabControl)page.Parent).SelectedTab = page;
            Pump(50);
        }

        private static RibbonControl Ribbon(Form form)
        {
            // Single fails the test unless exactly one RibbonControl is a direct child of the
            // form.
            return form.Controls.OfType<RibbonControl>().Single();
        }

        private static void Cerrar(MainForm main)
        {
            // MainForm's notification timer is stopped before the form closes.
            main.ShowExpedienteReceiveNotificationTimer.Stop();
            main.Close();
        }

        /// <summary>
        /// Each tick closes the open message boxes (OK, else No), noting their captions, and offers
        /// the other forms to the handler until it returns what to do, which runs once after the
        /// tick (its clicks may open modal windows that later ticks answer).
        /// </summary>
        private static IDisposable Responder(List<string> avisos, Func<Form, Action> handler)
        {
            // One flag per Responder, so the handler's action runs at most once per test.
            var done = false;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Message boxes are recognised by the type name of their form.
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        // OK is preferred, and No otherwise, so a yes/no question is declined. A
                        // box with neither button is left for a later tick.
                        var boton = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "OK") ?? form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "No");
                        if (boton == null) continue;
                        avisos.Add(form.Text);
                        boton.PerformClick();
                    }
                    else if (!done)
                    {
                        var accion = handler(form);
                        if (accion == null) continue;
                        done = true;
                        // BeginInvoke runs the action after this tick returns, so modal windows
                        // its clicks open are answered by later ticks.
                        form.BeginInvoke(accion);
                    }
                }
            };
            timer.Start();
            // Disposing the returned timer at the end of the using stops its ticks.
            return timer;
        }

        private static T WaitFor<T>(Func<T> find) where T : class
        {
            var watch = Stopwatch.StartNew();
            T found;
            // Gives up after 20 seconds; Assert.NotNull then fails the test.
            while ((found = find()) == null && watch.ElapsedMilliseconds < 20000)
                Pump(50);
            Assert.NotNull(found);
            return found;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Controls.Find with true searches every descendant; Single throws if the name is
            // missing or appears twice.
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
                // DoEvents lets timer ticks, posted invokes and painting run while the test thread
                // waits.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        #endregion
    }
}
