/*
 * Exercises the report screens from the UI inside RunSta, which runs each test on a new STA
 * thread. Tests make médicos, patients, listados, payments, charges and consultas through Alta and
 * the services. They then open FrmReportes, MainForm or FrmDashboardMedicoAcct and check what
 * those screens show. Elegir selects a report by id by walking the category list. Generar clicks
 * while a timer waits for the "Vista previa" window, copies each DataGridView tab into
 * dictionaries keyed by tab text and then column name, and closes the window. WaitFor and Pump
 * poll while DoEvents keeps the message loop turning.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Core.Enums;
using CV.Interface;
using CV.Interface.Controls.Pacientes;
using CV.Interface.Dashboard;
using CV.Services;
using CV.Services.Models.Reports;
using CV.Tests.Data;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace CV.Tests.Interface
{
    /// <summary>
    /// The reports center (FrmReportes) runs reports over data the test made, the daily
    /// sheet opens from MainForm's ribbon, and the dashboard shows the médico's counts and today's
    /// appointments. A report's preview shows, besides its pages, the rows it is bound to and the
    /// points of its charts; the test reads them there and closes it. The office's médico is the
    /// same in every test, so the counts of today's consultas are read before and after; the class
    /// has a database of its own, where only the dashboard test gives patients a sex and citas.
    /// Charges keep their type for the reports; the Gestión Diaria writes its CSV file.
    /// </summary>
    public class ReportesTests : IClassFixture<DatabaseFixture>
    {
        [Fact]
        public void TheReportsCenterRunsAChartADataListAndAPatientReport()
        {
            RunSta(() =>
            {
                var medico = Alta.Medico();
                var ana = Alta.Paciente(medico);
                var beto = Alta.Paciente(medico);
                var formaDePago = Alta.Unico("Efectivo ");
                var formaDePagoId = Alta.Listado(Listado.FormaDePago, formaDePago);
                // Two payments in a form of payment unique to this test, so its income row should
                // total 300 + 200.
                foreach (var (paciente, abono) in new[] { (ana, 300m), (beto, 200m) })
                    new LedgerService().Save(new Ledger { PacienteId = paciente.Id, FormaPagoId = formaDePagoId, Fecha = DateTime.Today, Credito = abono });

                using (var frm = new FrmReportes(medico, medico.MedicoId))
                {
                    frm.Show();
                    Pump(100);

                    // Consultas por día (last 7 days): today's point counts three more consultas.
                    Elegir(frm, 6);
                    // Today's points are summed and compared before and after, because other tests
                    // in the class add consultas for the same médico. The argument is compared as
                    // the short date in the current culture.
                    var antes = Generar(frm)["Gráfica"].Where(p => p["Argumento"] == DateTime.Today.ToString("d")).Sum(p => int.Parse(p["Valor"]));
                    // Ana is passed twice, so three consultas are made.
                    Consultas(medico, ana, beto, ana);
                    var punto = Assert.Single(Generar(frm)["Gráfica"], p => p["Argumento"] == DateTime.Today.ToString("d"));
                    Assert.Equal((antes + 3).ToString(), punto["Valor"]);

                    // Ingresos por forma de pago: the form of payment with both payments.
                    Elegir(frm, 14);
                    // The assertion expects exactly one income row, the new form of payment.
                    var ingreso = Assert.Single(Generar(frm)["Datos: Datos"]);
                    Assert.Equal(formaDePago, ingreso["FormaDePago"]);
                    Assert.Equal(500m, decimal.Parse(ingreso["Amount"]));

                    // A range with no data: the chart without points.
                    Find<DateEdit>(frm, "dateEdit_Desde").DateTime = new DateTime(2001, 1, 1);
                    Find<DateEdit>(frm, "dateEdit_Hasta").DateTime = new DateTime(2001, 1, 31);
                    // The report shows no chart points for a range that holds no data.
                    Assert.Empty(Generar(frm)["Gráfica"]);

                    // Listado de pacientes for the patient found by name.
                    Elegir(frm, 1);
                    // Beto's unique name is used to filter the list to a single patient.
                    Find<TextEdit>(frm, "txt_Buscar").Text = beto.Nombre;
                    var pacientes = Generar(frm)["Datos: RP_PACIENTE"];
                    Assert.Equal(beto.ExpedienteNo, Assert.Single(pacientes)["EXPEDIENTENO"]);
                }
            });
        }

        [Fact]
        public void TheDailySheetShowsTodaysConsultas()
        {
            RunSta(() =>
            {
                var medico = Alta.Medico();
                var ana = Alta.Paciente(medico);
                var beto = Alta.Paciente(medico);
                Consultas(medico, ana, beto);

                // MainForm gets the Medico read back by usuario id, not the object Alta returned.
                using (var main = new MainForm(new MedicoService().GetByUsuarioId(medico.Id)))
                {
                    main.Show();
                    Pump(200);
                    // This overload accepts any action that opens the preview; here it is a click
                    // on a MainForm ribbon item.
                    var hoja = Generar(() => main.Controls.OfType<RibbonControl>().Single().Items["barButtonItem2_HojaDiaria"].PerformClick());
                    var filas = hoja["Datos: RP_HOJADIARIA"];
                    // Only Ana's and Beto's ids are kept, because other rows may be on the sheet.
                    // Both sides are sorted, so row order does not matter.
                    Assert.Equal(new[] { ana.Id, beto.Id }.OrderBy(id => id), filas.Select(f => int.Parse(f["PACIENTEID"])).Where(id => id == ana.Id || id == beto.Id).OrderBy(id => id));
                    main.ShowExpedienteReceiveNotificationTimer.Stop();
                    main.Close();
                }
            });
        }

        [Fact]
        public void TheDashboardShowsTheMedicosCountsAndTodaysAppointments()
        {
            RunSta(() =>
            {
                var medico = Alta.Medico();
                var ana = Alta.Paciente(medico);
                var beto = Alta.Paciente(medico);
                foreach (var paciente in new[] { ana, beto })
                {
                    // Both patients are saved as "F"; the dashboard is expected to count them
                    // under "FEMENINO".
                    paciente.Genero = "F";
                    new PacienteService().Save(paciente);
                }
                // The cita is added to the appointment table that this adapter loads, and Update
                // writes the new row to the database.
                var agenda = new AgendaService().LoadAppointmentsAdapter(medico, null, medico.Id);
                var citas = agenda.DataSet.Tables["dt_tbl_appointment"];
                var cita = citas.NewRow();
                cita["USUARIOID"] = medico.Id;
                cita["PACIENTEID"] = beto.Id;
                cita["STARTTIME"] = DateTime.Today.AddHours(9);
                cita["ENDTIME"] = DateTime.Today.AddHours(9.5);
                cita["SUBJECT"] = "Revisión";
                foreach (var columna in new[] { "ALLDAY", "LABEL", "STATUS", "EVENTTYPE" }) cita[columna] = 0;
                citas.Rows.Add(cita);
                agenda.Adapter.Update(citas);

                double antes;
                // This first dashboard only reads today's count. A second one is built after the
                // consultas, and its count must be two higher.
                using (var dashboard = new FrmDashboardMedicoAcct(medico))
                {
                    dashboard.Show();
                    antes = Find<ChartControl>(dashboard, "chartControl_ConsultasPorDia").Series.Single().Points
                        .Where(p => (DateTime)p.Argument == DateTime.Today).Sum(p => p.Value);
                    dashboard.Close();
                }
                Consultas(medico, ana, beto);

                using (var dashboard = new FrmDashboardMedicoAcct(medico))
                {
                    dashboard.Show();
                    var consultas = Find<ChartControl>(dashboard, "chartControl_ConsultasPorDia").Series.Single().Points;
                    Assert.Equal(antes + 2, Assert.Single(consultas, p => (DateTime)p.Argument == DateTime.Today).Value);
                    var sexo = Find<ChartControl>(dashboard, "chartControl_PacientesPorSexo").Series.Single().Points;
                    // Trim lets an argument text that has padding still match.
                    Assert.Equal(2d, Assert.Single(sexo, p => p.Argument.ToString().Trim() == "FEMENINO").Value);

                    var hoy = (GridView)Find<GridControl>(dashboard, "gridControlConsultas").MainView;
                    // The grid of today's consultas fills after the form shows, so the test waits
                    // for its first row.
                    WaitFor(() => hoy.RowCount > 0 ? hoy : null);
                    // Row 0 must be Beto's cita at nine, with its subject.
                    Assert.Equal(beto.Id, Convert.ToInt32(hoy.GetRowCellValue(0, "PACIENTEID")));
                    Assert.Equal("Revisión", hoy.GetRowCellValue(0, "SUBJECT"));
                    dashboard.Close();
                }
            });
        }

        [Fact]
        public void ChargesOfTwoTypesShowUnderThoseTypesInTheReports()
        {
            RunSta(() =>
            {
                var medico = Alta.Medico();
                var paciente = Alta.Paciente(medico);
                var concepto = Alta.Unico("Consulta general ");
                var conceptoId = Alta.Listado(Listado.CargoConcepto, concepto);
                var tipos = new[] { Alta.Unico("Curación "), Alta.Unico("Cirugía ") };
                var tipoIds = tipos.Select(t => Alta.Listado(Listado.CargoTipo, t)).ToList();

                // The chart's Estado de cuenta: a charge of each type, saved and read again.
                using (var ledger = new CtrlPacienteLedger())
                {
                    // The chart's Estado de cuenta control is used on its own, loaded with the
                    // patient, without a chart form.
                    ledger.LoadControl(paciente);
                    foreach (var (tipoId, importe) in new[] { (tipoIds[0], 600m), (tipoIds[1], 1200m) })
                    {
                        Find<LookUpEdit>(ledger, "lue_CargoTipo").EditValue = tipoId;
                        Find<LookUpEdit>(ledger, "lue_Concepto").EditValue = conceptoId;
                        Find<CalcEdit>(ledger, "calcEdit_Importe").EditValue = importe;
                        // AgregarCargo returns true when the charge is accepted into the ledger.
                        Assert.True(ledger.AgregarCargo());
                    }
                    // The grid's DataTable is read after Save, and it must hold one (TIPO,
                    // CONCEPTO) pair per charge.
                    ledger.Save();
                    var filas = ((System.Data.DataTable)Find<GridControl>(ledger, "gridControl_Ledger").DataSource).Rows.Cast<System.Data.DataRow>();
                    Assert.Equal(tipos.Select(t => (t, concepto)).OrderBy(f => f), filas.Select(f => ((string)f["TIPO"], (string)f["CONCEPTO"])).OrderBy(f => f));
                }

                using (var frm = new FrmReportes(medico, medico.MedicoId))
                {
                    frm.Show();
                    Pump(100);
                    Elegir(frm, 15);
                    // Only this test's types are kept, because charges from other tests may also
                    // appear in the report.
                    var categorias = Generar(frm)["Datos: Datos"].Where(f => tipos.Contains(f["TipoDeCargo"]));
                    // The expected order puts the 1200 type before the 600 one.
                    Assert.Equal(new[] { (tipos[1], 1200m), (tipos[0], 600m) }, categorias.Select(f => (f["TipoDeCargo"], decimal.Parse(f["Amount"]))));

                    Elegir(frm, 2);
                    Find<TextEdit>(frm, "txt_Buscar").Text = paciente.Nombre;
                    var estado = Generar(frm)["Datos: RP_CARGO_ESTADO"];
                    // In this report the type name appears in the CONCEPTO column, in the order
                    // the charges were entered.
                    Assert.Equal(new[] { (tipos[0], 600m), (tipos[1], 1200m) }, estado.Select(f => (f["CONCEPTO"], decimal.Parse(f["DEBITO"]))));
                }
            });
        }

        [Fact]
        public void TheGestionDiariaIsOfferedAndWritesTheDaysConsultasToTheFileChosen()
        {
            RunSta(() =>
            {
                var medico = Alta.Medico();
                var ana = Alta.Paciente(medico);
                Consultas(medico, ana);
                // The save dialog opens in the folder the médico saved his last report to: one of
                // its own, without images (Mono's dialog may hang making their thumbnails).
                var carpeta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Alta.Unico("gestion"))).FullName;
                // Stored as the médico's reports output path, which the save dialog opens in.
                new ConfigurationUsuarioService().Save(new ConfigUsuario { UsuarioId = medico.Id, CategoriaId = ConfigUsuarioCategoria.ReportsOutputPath, Valor = carpeta });
                var avisos = new List<string>();
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    {
                        // The file dialog's form is accepted with its AcceptButton, keeping the
                        // folder and file name it proposes.
                        if (form.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm")
                            ((Button)form.AcceptButton).PerformClick();
                        else if (form.GetType().Name == "MessageBoxForm")
                        {
                            // The message text sits in a non-public field, so it is read by
                            // reflection; the assertion below looks for the file path in it.
                            avisos.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                            // Setting DialogResult closes the modal message box.
                            form.DialogResult = DialogResult.OK;
                        }
                    }
                };

                using (var frm = new FrmReportes(medico, medico.MedicoId))
                {
                    frm.Show();
                    Pump(100);
                    Elegir(frm, 100);
                    // The timer runs only while the generate click is on the stack, answering the
                    // save dialog and then the message box.
                    timer.Start();
                    Find<Button>(frm, "btn_Generar").PerformClick();
                    timer.Stop();
                }

                // Exactly one file must have been written, and the single message must contain its
                // full path.
                var archivo = Assert.Single(Directory.GetFiles(carpeta));
                Assert.Contains(archivo, Assert.Single(avisos));
                var csv = File.ReadAllText(archivo);
                // The folder is removed after the CSV is read and before the last check, so a
                // failing check leaves no folder behind.
                Directory.Delete(carpeta, true);
                Assert.Contains(ana.ExpedienteNo, csv);
            });
        }

        #region Helpers
        /// <summary>
        /// Today's consultas of the médico, one per patient given, as the chart's "Nueva consulta" makes them.
        /// </summary>
        private static void Consultas(Medico medico, params Paciente[] pacientes)
        {
            // One consulta per entry, so a patient passed twice gets two.
            foreach (var paciente in pacientes)
                new PacienteService().CreateConsulta(medico.MedicoId, paciente.Id);
        }

        /// <summary>
        /// Picks the category that lists the report and the report in it.
        /// </summary>
        private static void Elegir(Form frm, int reporteId)
        {
            var categorias = Find<ListBoxControl>(frm, "listBox_Categorias");
            var reportes = Find<ListBoxControl>(frm, "listBox_Reportes");
            // Selecting a category refills listBox_Reportes, and the loop stops at the first
            // category that lists the id.
            for (var i = 0; i < categorias.Items.Count; i++)
            {
                categorias.SelectedIndex = i;
                var reporte = reportes.Items.Cast<ReportModel>().FirstOrDefault(r => r.Id == reporteId);
                if (reporte == null) continue;
                reportes.SelectedItem = reporte;
                return;
            }
            // The test fails if no category lists the report.
            Assert.Fail("No category lists report " + reporteId);
        }

        private static Dictionary<string, List<Dictionary<string, string>>> Generar(Form frm)
        {
            return Generar(() => Find<Button>(frm, "btn_Generar").PerformClick());
        }

        /// <summary>
        /// Runs the action, waits for the report preview and returns the rows (column -> text) of its data and chart tabs.
        /// </summary>
        private static Dictionary<string, List<Dictionary<string, string>>> Generar(Action generar)
        {
            Dictionary<string, List<Dictionary<string, string>>> vista = null;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var preview = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text.StartsWith("Vista previa"));
                // Once vista is set, later ticks return at once, so the preview is read a single
                // time.
                if (preview == null || vista != null) return;
                // Only tabs that hold a DataGridView are kept, keyed by their text, such as
                // "Gráfica" or "Datos: RP_PACIENTE".
                vista = preview.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>()
                    .Where(t => t.Controls.OfType<DataGridView>().Any())
                    .ToDictionary(t => t.Text, t => t.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>()
                        .Select(r => r.Cells.Cast<DataGridViewCell>().ToDictionary(c => c.OwningColumn.Name, c => Convert.ToString(c.Value))).ToList());
                preview.Close();
            };
            timer.Start();
            try
            {
                generar();
                // Polls until a tick has filled vista, for at most 20 seconds.
                WaitFor(() => vista);
            }
            finally
            {
                // The timer stops even when the wait fails, so it cannot close windows in a later
                // call.
                timer.Stop();
            }
            return vista;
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
                // Mono's WindowsFormsSynchronizationContext posts to one control made on the first UI
                // thread of the process; a BackgroundWorker of a later test thread would never complete.
                var invoke = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
                if (invoke != null)
                {
                    var control = new Control();
                    // CreateControl gives the control its handle on this thread, so work posted
                    // through the context runs here.
                    control.CreateControl();
                    invoke.SetValue(null, control);
                }
                try { action(); }
                catch (Exception ex) { error = ex; }
            });
            // WinForms needs a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            // An exception caught on the worker thread is rethrown on the test thread, with the
            // original as its inner exception.
            if (error != null) throw new Exception(error.Message, error);
        }
        #endregion
    }
}
