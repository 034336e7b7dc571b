/*
 * UI tests that drive the consulta forms end to end, with data created through Alta and checked
 * through the services or by reopening forms. Each test body runs inside RunSta on its own STA
 * thread, and Pump and WaitFor run that thread's message loop so that background loads, merges and
 * timers get processed while the test waits. Responder starts a 100 ms timer that answers modal
 * windows, because ShowDialog blocks the test's own code until the window is closed. Controls are
 * reached by their designer names through Find.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Core.Enums;
using CV.Interface;
using CV.Interface.Consultas;
using CV.Interface.Medicos;
using CV.Interface.Pacientes;
using CV.Interface.Receta;
using CV.Interface.ReportDesigner;
using CV.Interface.Services.Receta;
using CV.Services;
using CV.Tests.Data;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using Xunit;

namespace CV.Tests.Interface
{
    /// <summary>
    /// A new consulta is filled in FrmConsultaBasica (opened from the
    /// patient's chart inside MainForm), saved and read back; its summary and receta previews show
    /// its data; a receta layout saved from the receta designer is the one the receta then uses.
    /// The consulta's enfermedades, medicamentos, estudios and vacunas come from the
    /// catalogues the database ships with; the Html receta chosen in Configuración Personal opens.
    /// A closed consulta takes its ribbon out of MainForm's.
    /// Modal windows are answered by a timer: message boxes with OK, the others by the test's handler.
    /// </summary>
    [Collection("Database")]
    public class ConsultasTests
    {
        /// <summary>
        /// Goes from the chart's button for a new consulta through each tab of the form. It saves
        /// with the ribbon and closes, then checks MainForm, the chart, a reopened form and the
        /// service record.
        /// </summary>
        [Fact]
        public void ANewConsultaIsSavedFromItsFormAndReadBack()
        {
            RunSta(() =>
            {
                var medico = Alta.Medico();
                var usuario = new MedicoService().GetByUsuarioId(medico.Id);
                var paciente = Alta.Paciente(medico);
                // The parametro is created here, not picked from a catalogue, and is later put
                // into lue_Parametro by value rather than through Elegir.
                var parametro = Alta.Listado(Listado.Parametro, Alta.Unico("Glucosa "));

                using (var main = new MainForm(usuario))
                using (Responder(f =>
                {
                    // Only a visible FrmEnfermedades is answered. Returning false leaves other
                    // forms to later ticks, and returning true stops the handler from being called
                    // again, while message boxes are still closed.
                    if (!(f is FrmEnfermedades enfermedad) || !enfermedad.Visible) return false;
                    Elegir(enfermedad, "lue_Cie", "Faringitis aguda, no especificada");
                    Find<LookUpEdit>(enfermedad, "lue_Severidad").EditValue = "Leve";
                    Find<Button>(enfermedad, "btn_Aceptar").PerformClick();
                    return true;
                }))
                {
                    main.Show();
                    var chart = new FrmPacientes(usuario, paciente.Id, false) { MdiParent = main };
                    chart.Show();
                    // The chart counts as loaded once its caption starts with "Expediente: ";
                    // WaitFor pumps messages for up to 20 s until then.
                    WaitFor(() => chart.Text.StartsWith("Expediente: ") ? chart : null);
                    Tab(chart, "xtraTabPage_Consultas");
                    Find<Button>(chart, "btn_AgregarConsulta").PerformClick();
                    var form = WaitFor(() => main.MdiChildren.OfType<FrmConsultaBasica>().FirstOrDefault());
                    // The patient's last consulta is taken as the one the button just created; the
                    // reopened form and the service read below use this id.
                    var consultaId = new ConsultaBasicaService().GetLast(paciente.Id).Id;

                    Find<Control>(form, "memoEdit_MotivoConsulta").Text = "Dolor de garganta";
                    // SpinEdit values are set as decimals; the read-back compares EditValue with
                    // 70m, which equals only a boxed decimal.
                    Find<SpinEdit>(form, "spinEdit_Peso").EditValue = 70m;
                    Find<SpinEdit>(form, "spinEdit_Talla").EditValue = 175m;
                    Find<SpinEdit>(form, "spinEdit_PresionSistolica").EditValue = 120m;
                    Find<SpinEdit>(form, "spinEdit_PresionDiastolica").EditValue = 80m;
                    Find<Control>(form, "memoEdit_Diagnostico").Text = "Faringitis";
                    Tab(form, "xtp_Evaluacion");
                    // Each medicamento is picked, given a dose and added, so the grid ends with
                    // two rows in this order; the read-back expects the same order.
                    foreach (var medicamento in new[] { "Ibuprofeno", "Loratadina" })
                    {
                        Elegir(form, "lue_Medicamento", medicamento);
                        Find<Control>(form, "textEdit_Dosis").Text = "1 cada 8 horas";
                        Find<Button>(form, "btn_AgregarMedicamento").PerformClick();
                    }
                    Find<Control>(form, "memoEdit_Terapeutica").Text = "Reposo y líquidos";
                    Tab(form, "xtp_Estudios");
                    // The estudios, vacunas and parametros user controls each have their own
                    // btn_Agregar, so the search is scoped to one of them; a search over the whole
                    // form would find several and Single would throw.
                    var estudios = Find<Control>(form, "ctrlConsultaEstudiosLaboratorio");
                    Elegir(estudios, "lue_Laboratorio", "Examen general de orina");
                    Find<Button>(estudios, "btn_Agregar").PerformClick();
                    Tab(form, "xtp_Vacunas");
                    var vacunas = Find<Control>(form, "ctrlConsultaVacunas");
                    Elegir(vacunas, "lue_Vacuna", "Influenza estacional");
                    Find<Button>(vacunas, "btn_Agregar").PerformClick();
                    Tab(form, "xtp_Parametros");
                    var parametros = Find<Control>(form, "ctrl_Consulta_Parametros1");
                    Find<LookUpEdit>(parametros, "lue_Parametro").EditValue = parametro;
                    Find<Control>(parametros, "memoEdit_ValorDelParametro").Text = "95 mg/dl";
                    Find<Button>(parametros, "btn_Agregar").PerformClick();
                    Tab(form, "xtra_Enfermedades");
                    // This opens FrmEnfermedades modally. PerformClick returns only after the
                    // Responder handler has filled it in and pressed Aceptar.
                    Find<Button>(Find<Control>(form, "ctrl_Consulta_Enfermedad_Lista1"), "btn_Agregar").PerformClick();

                    // The pages are listed while the consulta is still open, so that the check
                    // after closing can compare them with MainForm's merged pages.
                    var paginasDeLaConsulta = Ribbon(form).Pages.ToList();
                    Ribbon(form).Items["barButtonItem_Save"].PerformClick();
                    form.Close();
                    // Lets the close, and the MDI and ribbon changes that follow it, be processed
                    // before the assertions.
                    Pump(100);
                    Assert.DoesNotContain(form, main.MdiChildren);
                    // Its ribbon pages, and their Guardar, left MainForm's ribbon with it.
                    Assert.Empty(paginasDeLaConsulta.Intersect(main.Ribbon.MergedPages));
                    // The chart's list of consultas was read again and shows the saved one.
                    Assert.Equal("Dolor de garganta", Find<Control>(chart, "memoEdit_Motivo").Text);

                    // Opened by id and never shown; its controls are read directly.
                    using (var reopened = new FrmConsultaBasica(usuario, paciente, consultaId))
                    {
                        Assert.Equal("Dolor de garganta", Find<Control>(reopened, "memoEdit_MotivoConsulta").Text);
                        Assert.Equal(70m, Find<SpinEdit>(reopened, "spinEdit_Peso").EditValue);
                        // 70 kg and 175 cm give 70 / 1.75² = 22.857…, shown with two decimals as
                        // 22.86.
                        Assert.Equal("22.86", Find<Control>(reopened, "textEdit_Imc").Text);
                        Assert.Equal("Reposo y líquidos", Find<Control>(reopened, "memoEdit_Terapeutica").Text);
                        // Filas leaves out rows marked IsDeleted, so only the live rows are
                        // compared.
                        Assert.Equal(new[] { "Ibuprofeno", "Loratadina" }, Filas(reopened, "gridControl_Medicamentos").Select(r => r["MEDICAMENTO"]));
                        Assert.Equal("Examen general de orina", Filas(reopened, "gridControl_Laboratorios").Single()["ESTUDIO"]);
                        Assert.Equal("Influenza estacional", Filas(reopened, "gridControl_Vacunas").Single()["VACUNA"]);
                        Assert.Equal("95 mg/dl", Filas(reopened, "gc_Parametros").Single()["ParametroValue"]);
                        Assert.Equal("Faringitis aguda, no especificada", Filas(reopened, "gridControl_Enfermedades").Single()["ENFERMEDAD"]);
                    }
                    var leida = new ConsultaBasicaService().Get(consultaId);
                    // Value tuples compare field by field, so all three saved values are checked
                    // in one assertion.
                    Assert.Equal((120, 80, "Faringitis"), (leida.PresionSistolica, leida.PresionDiastolica, leida.Diagnostico));

                    chart.Close();
                    main.ShowExpedienteReceiveNotificationTimer.Stop();
                    main.Close();
                }
            });
        }

        /// <summary>
        /// Both previews are opened from the consulta's ribbon, and their exported text must
        /// contain the consulta's and the patient's data.
        /// </summary>
        [Fact]
        public void TheSummaryAndTheRecetaPreviewsShowTheConsultasData()
        {
            RunSta(() =>
            {
                var medico = Alta.Medico();
                var usuario = new MedicoService().GetByUsuarioId(medico.Id);
                var paciente = Alta.Paciente(medico);
                var consulta = NuevaConsulta(usuario, paciente, "Amigdalitis", "Ibuprofeno 400 mg cada 8 horas");
                // Captured by the Responder lambda and filled in while the two previews are open.
                string resumen = null, receta = null;

                using (var form = new FrmConsultaBasica(usuario, paciente, consulta.Id))
                using (Responder(f =>
                {
                    // Previews are recognised by their caption. The first one seen is stored as
                    // the summary and the second as the receta, so the two clicks must stay in
                    // this order.
                    if (!f.Visible || !f.Text.StartsWith("Vista previa")) return false;
                    var texto = Texto(f);
                    if (resumen == null) resumen = texto; else receta = texto;
                    f.Close();
                    // Always false, so the handler stays active for the second preview.
                    return false;
                }))
                {
                    form.Show();
                    // The preview is modal; PerformClick returns once the handler has read and
                    // closed it.
                    Ribbon(form).Items["barButtonItem_PrintSummary"].PerformClick();
                    Ribbon(form).Items["barButtonItem_Receta"].PerformClick();
                }

                Assert.Contains("Amigdalitis", resumen);
                Assert.Contains(paciente.Nombre, resumen);
                Assert.Contains("Ibuprofeno 400 mg cada 8 horas", receta);
                Assert.Contains(paciente.Nombre, receta);
                Assert.Contains("Amigdalitis", receta);
            });
        }

        [Fact]
        public void ARecetaLayoutSavedFromTheDesignerIsTheOneTheRecetaUses()
        {
            RunSta(() =>
            {
                var medico = Alta.Medico();
                var usuario = new MedicoService().GetByUsuarioId(medico.Id);
                var paciente = Alta.Paciente(medico);
                var consulta = NuevaConsulta(usuario, paciente, "Gripe", "Paracetamol");
                // The designer's report is built here so that the handler can change this same
                // object while the designer window shows it.
                var report = new RecetaReportDesigner().Create(usuario, consulta, "Texto de ejemplo");

                using (Responder(f =>
                {
                    if (!f.Visible || !f.Text.StartsWith("Diseñador de reportes")) return false;
                    report.Bands["Detail"].Controls["xrLabel_Rx"].Text = "Prescripción";
                    // Single expects exactly one ToolStrip on the designer and one item captioned
                    // "Guardar" on it.
                    f.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == "Guardar").PerformClick();
                    f.Close();
                    return true;
                }))
                {
                    // LoadForm shows the designer modally and returns after the handler has saved
                    // and closed it.
                    new EndUserReportDesigner(usuario.Id, report).LoadForm();
                }

                // A non-empty stored layout for this user shows that Guardar wrote something.
                Assert.False(string.IsNullOrEmpty(new RecetaReportService().Get(usuario.Id)));
                var impresa = new RecetaReport(usuario, consulta).Create("Paracetamol 500 mg");
                var texto = Texto(impresa);
                Assert.Contains("Prescripción", texto);
                Assert.Contains("Paracetamol 500 mg", texto);
                // Lines are trimmed and compared whole, so an "Rx" inside a longer line does not
                // count; only a line that reads "Rx" alone would fail.
                Assert.DoesNotContain("Rx", texto.Split('\n').Select(l => l.Trim()));
            });
        }

        [Fact]
        public void WithTheHtmlRecetaChosenRecetaMedicaOpensTheHtmlEditor()
        {
            RunSta(() =>
            {
                var medico = Alta.Medico();
                var usuario = new MedicoService().GetByUsuarioId(medico.Id);
                var paciente = Alta.Paciente(medico);
                var consulta = NuevaConsulta(usuario, paciente, "Rinitis alérgica", "Evitar alérgenos");
                // Loratadina comes from the medicamento catalogue; First throws if the catalogue
                // lacks it.
                var loratadina = new MedicamentoService().Get().First(m => m.MedicamentoNombre == "Loratadina");
                new ConsultaMedicamentoService().Save(new ConsultaMedicamento { ConsultaId = consulta.Id, Medicamento = loratadina, Dosis = "1 cada 24 horas" });
                string html;

                // The handler never takes a form, so only message boxes are answered.
                using (Responder(f => false))
                {
                    try
                    {
                        using (var configuracion = new FrmMedicoConfiguracion(usuario))
                        {
                            configuracion.Show();
                            Elegir(configuracion, "lookUpEdit_RecetaType", "Receta Html (página web)");
                            Ribbon(configuracion).Items["barButtonItem_Save"].PerformClick();
                        }
                        using (var form = new FrmConsultaBasica(usuario, paciente, consulta.Id))
                        {
                            form.Show();
                            Ribbon(form).Items["barButtonItem_Receta"].PerformClick();
                            // The Html editor is found among all open forms, not among an MDI
                            // parent's children.
                            var editor = WaitFor(() => Application.OpenForms.OfType<FrmRecetaEditor>().FirstOrDefault());
                            html = editor.Html;
                            editor.Close();
                        }
                    }
                    finally
                    {
                        // The other tests of the collection print the receta the usual way.
                        new ConfigurationUsuarioService().Remove(usuario.Id, ConfigUsuarioCategoria.RecetaType);
                    }
                }

                Assert.Contains(paciente.Nombre, html);
                // The html lists the medicamento saved above as its name, " - " and its dose.
                Assert.Contains("Loratadina - 1 cada 24 horas", html);
            });
        }

        #region Helpers
        /// <summary>
        /// Picks the entry of a catalogue's list by its text, as the user picks it.
        /// </summary>
        private static void Elegir(Control parent, string lista, string texto)
        {
            var lookUp = Find<LookUpEdit>(parent, lista);
            // When no entry matches, the index is negative, nothing is selected and the assertion
            // fails with the expected text.
            lookUp.ItemIndex = lookUp.FindStringExact(texto);
            Assert.Equal(texto, lookUp.Text);
        }

        /// <summary>
        /// A consulta with a diagnosis and a receta, saved as FrmConsultaBasica saves it.
        /// </summary>
        private static Consulta NuevaConsulta(Usuario usuario, Paciente paciente, string diagnostico, string terapeutica)
        {
            var service = new ConsultaBasicaService();
            // The first save gives the consulta its id. The diagnosis and the first terapeutica
            // entry go in through a second save, and the record is read again so the caller gets
            // it as the service returns it.
            var consulta = service.Save(new Consulta { PacienteId = paciente.Id, MedicoId = ((Medico)usuario).MedicoId, FechaDeConsulta = DateTime.Today });
            consulta.Diagnostico = diagnostico;
            consulta.Terapeutica[0] = terapeutica;
            service.Save(consulta);
            return service.Get(consulta.Id);
        }

        /// <summary>
        /// The text of the report a preview window shows.
        /// </summary>
        private static string Texto(Form preview)
        {
            // The preview keeps its report in a private instance field named _report, which is
            // read by reflection.
            var report = (XtraReport)preview.GetType().GetField("_report", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(preview);
            return Texto(report);
        }

        private static string Texto(XtraReport report)
        {
            using (var stream = new MemoryStream())
            {
                // The report is exported to plain text in memory so that the assertions can search
                // it with Contains.
                report.ExportToText(stream);
                return System.Text.Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        private static System.Collections.Generic.List<System.Data.DataRow> Filas(Control parent, string grid)
        {
            var source = Find<DevExpress.XtraGrid.GridControl>(parent, grid).MainView;
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)source;
            // Walks row handles 0 to RowCount-1. Rows without a DataRow are dropped, and so is any
            // row whose IsDeleted column is non-zero; for rows with IsDeleted 0 and 1, only the
            // first is returned.
            return Enumerable.Range(0, view.RowCount).Select(view.GetDataRow).Where(r => r != null && !(r.Table.Columns.Contains("IsDeleted") && Convert.ToInt32(r["IsDeleted"]) != 0)).ToList();
        }

        /// <summary>
        /// Shows a tab page, so that its buttons can be clicked.
        /// </summary>
        private static void Tab(Form form, string page)
        {
            var tab = Find<DevExpress.XtraTab.XtraTabPage>(form, page);
            ((DevExpress.XtraTab.XtraTabControl)tab.Parent).SelectedTabPage = tab;
            // Gives the newly selected page time to create and lay out its controls before they
            // are used.
            Pump(50);
        }

        private static RibbonControl Ribbon(Form form)
        {
            // Single throws if the form has no RibbonControl among its direct controls, or more
            // than one.
            return form.Controls.OfType<RibbonControl>().Single();
        }

        /// <summary>
        /// Each tick closes the open message boxes (OK), and offers the other visible forms to the
        /// handler until it returns true.
        /// </summary>
        private static IDisposable Responder(Func<Form, bool> handler)
        {
            // done turns true once the handler accepts a form, and busy keeps a tick that fires
            // while the handler is running from calling it again.
            var done = false;
            var busy = false;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // A snapshot is taken because closing forms changes Application.OpenForms during
                // the loop.
                foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // The message-box check comes before busy is tested, so a message box raised
                    // by the handler's own clicks is still answered by a nested tick.
                    if (form.GetType().Name == "MessageBoxForm")
                        form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "OK")?.PerformClick();
                    else if (!done && !busy)
                    {
                        busy = true;
                        try { done = handler(form); }
                        finally { busy = false; }
                    }
                }
            };
            timer.Start();
            // Disposing the returned timer at the end of the using block stops its ticks.
            return timer;
        }

        private static T WaitFor<T>(Func<T> find) where T : class
        {
            var watch = Stopwatch.StartNew();
            T found;
            // Polls every 50 ms while pumping messages; if nothing turns up within 20 000 ms,
            // Assert.NotNull fails.
            while ((found = find()) == null && watch.ElapsedMilliseconds < 20000)
                Pump(50);
            Assert.NotNull(found);
            return found;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants; Single throws when the name is missing or appears more
            // than once.
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static void Pump(int milliseconds)
        {
            var watch = Stopwatch.StartNew();
            // Keeps processing messages in 20 ms steps, so a 50 ms pump runs the loop about three
            // times.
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
                // thread of the process; the chart's BackgroundWorker of a later test thread would never complete.
                var invoke = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
                if (invoke != null)
                {
                    // The control's handle is made on this thread, so callbacks posted to it run
                    // here.
                    var control = new Control();
                    control.CreateControl();
                    invoke.SetValue(null, control);
                }
                try { action(); }
                catch (Exception ex) { error = ex; }
            });
            // Windows Forms controls need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            // The failure is thrown again on the runner's thread, wrapped so that the original
            // exception and its stack stay as the inner exception.
            if (error != null) throw new Exception(error.Message, error);
        }
        #endregion
    }
}
