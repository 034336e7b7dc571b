/*
 * Drives the appointment agenda through its controls and checks what reaches the database. Each
 * test creates a médico and a patient, opens FrmScheduler with AbrirAgenda and adds appointments
 * with the new-appointment button; Citas then reads the saved rows back through AgendaService. The
 * editor opens modally, so Responder starts a 100 ms timer before each modal call. On each tick
 * the timer clicks Yes or OK on message boxes, noting their titles in avisos, and offers the other
 * open forms to a handler until it reports that it has acted. Editor is that handler for the
 * appointment editor, and the using block around each modal call stops the timer once the call
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Interface;
using CV.Interface.Controls.Pacientes;
using CV.Services;
using CV.Tests.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using Xunit;

namespace CV.Tests.Interface
{
    /// <summary>
    /// The agenda as MainForm opens it (FrmScheduler(usuario, usuarioId, 0)); appointments are
    /// edited in OutlookAppointmentForm and saved through AgendaService's adapter. Modal windows are
    /// answered by a timer: message boxes with Yes (or OK), the appointment editor by the test's handler.
    /// </summary>
    [Collection("Database")]
    public class AgendaTests
    {
        [Fact]
        public void AppointmentsAreCreatedEditedDeletedAndSeenAgainAfterReopening()
        {
            HiloUi.Run(() =>
            {
                var medico = Alta.Medico();
                var paciente = Alta.Paciente(medico);
                // Tomorrow and the day after keep both appointments in the future and inside the
                // seven-day window that the later checks read.
                var dia1 = DateTime.Today.AddDays(1);
                var dia2 = DateTime.Today.AddDays(2);
                var avisos = new List<string>();

                using (var agenda = AbrirAgenda(medico))
                {
                    var sc = Find<SchedulerControl>(agenda, "sc_Agenda");
                    NuevaCita(agenda, sc, dia1, paciente.Id, avisos);
                    NuevaCita(agenda, sc, dia2, paciente.Id, avisos);
                    // Citas reads from the database, so this count shows both appointments were
                    // saved and not only drawn.
                    Assert.Equal(2, Citas(medico, paciente).Count);

                    // Edit the first one, delete the second one (the deletion asks first).
                    var storage = sc.DataStorage;
                    // ShowEditAppointmentForm returns only when the editor closes, so the timer
                    // fills in the subject and saves; the appointment is picked by its PACIENTEID
                    // custom field among that day's appointments.
                    using (Responder(avisos, f => Editor(f, e => { SetText(e, "txt_Asunto", "Consulta de control"); Click(e, "btn_Guardar"); })))
                        sc.ShowEditAppointmentForm(storage.GetAppointments(dia1, dia1.AddDays(1)).Single(c => Convert.ToInt32(c.CustomFields["PACIENTEID"]) == paciente.Id));
                    // Deleting asks first; the timer clicks Yes and records that box, the only
                    // entry avisos gets in this test.
                    using (Responder(avisos, f => Editor(f, e => Click(e, "btn_Eliminar"))))
                        sc.ShowEditAppointmentForm(storage.GetAppointments(dia2, dia2.AddDays(1)).Single(c => Convert.ToInt32(c.CustomFields["PACIENTEID"]) == paciente.Id));
                    agenda.Close();
                }

                // One row left, with the new subject and still on the first day, shows that the
                // edit and the deletion were both saved.
                var guardada = Assert.Single(Citas(medico, paciente));
                Assert.Equal("Consulta de control", guardada["SUBJECT"]);
                Assert.Equal(dia1, ((DateTime)guardada["STARTTIME"]).Date);

                using (var agenda = AbrirAgenda(medico))
                {
                    Assert.Equal("Agenda de Citas - " + medico.NombreDeUsuario, agenda.Text);
                    var storage = Find<SchedulerControl>(agenda, "sc_Agenda").DataStorage;
                    // After reopening, the storage holds what was loaded from the database; the
                    // window from today to seven days on covers the first day.
                    var cita = Assert.Single(storage.GetAppointments(DateTime.Today, DateTime.Today.AddDays(7)), c => Convert.ToInt32(c.CustomFields["PACIENTEID"]) == paciente.Id);
                    Assert.Equal("Consulta de control", cita.Subject);
                    Assert.Equal(paciente.Id, Convert.ToInt32(cita.CustomFields["PACIENTEID"]));
                    agenda.Close();
                }

                // The patient chart's next-appointment view (CtrlConsultas hosts it) lists it too.
                using (var chart = new Form())
                {
                    var proxima = new CtrlNextAppointment { Dock = DockStyle.Fill };
                    chart.Controls.Add(proxima);
                    chart.Show();
                    proxima.CtrlNextAppointmentInit(medico, medico.Id, paciente.Id);
                    var refresh = Find<SimpleButton>(proxima, "btn_Refresh");
                    var watch = Stopwatch.StartNew();
                    // The refresh button turning enabled is taken as the end of loading, with a
                    // 20-second cap.
                    do Pump(100); while (!refresh.Enabled && watch.ElapsedMilliseconds < 20000);
                    var cita = Assert.Single(Find<SchedulerControl>(proxima, "sc_Agenda").DataStorage.GetAppointments(DateTime.Today, DateTime.Today.AddDays(7)), c => Convert.ToInt32(c.CustomFields["PACIENTEID"]) == paciente.Id);
                    Assert.Equal(paciente.Id, Convert.ToInt32(cita.CustomFields["PACIENTEID"]));
                }

                // The only message box was the question before deleting.
                Assert.Single(avisos);
            });
        }

        /// <summary>
        /// The free licence allows 50 appointments a month: past them the agenda warns and the
        /// appointment editor does not open.
        /// </summary>
        [Fact]
        public void PastTheMonthlyLimitTheAgendaRefusesANewAppointment()
        {
            HiloUi.Run(() =>
            {
                var medico = Alta.Medico();
                var paciente = Alta.Paciente(medico);
                // Day 1 of the current month, 23 years ahead, keeps these rows apart from the
                // dates of the first test.
                var mes = new DateTime(DateTime.Today.Year + 23, DateTime.Today.Month, 1);

                var adapter = new AgendaService().LoadAppointmentsAdapter(medico, null, medico.Id);
                var tabla = adapter.DataSet.Tables["dt_tbl_appointment"];
                // Fifty rows start hourly from midnight of day 1, each 30 minutes long; the last
                // one, i = 49, starts at 01:00 on day 3, so all fall inside the month.
                for (var i = 0; i < 50; i++)
                {
                    var fila = tabla.NewRow();
                    fila["USUARIOID"] = medico.Id;
                    fila["PACIENTEID"] = paciente.Id;
                    fila["STARTTIME"] = mes.AddHours(i);
                    fila["ENDTIME"] = mes.AddHours(i).AddMinutes(30);
                    fila["ALLDAY"] = 0;
                    fila["EVENTTYPE"] = 0;
                    tabla.Rows.Add(fila);
                }
                // The rows are written straight through the adapter, so the month reaches the
                // limit without opening the editor fifty times.
                adapter.Adapter.Update(tabla);

                var avisos = new List<string>();
                var editorAbierto = false;
                using (var agenda = AbrirAgenda(medico))
                {
                    var sc = Find<SchedulerControl>(agenda, "sc_Agenda");
                    // The view is moved into that month before the new-appointment button is
                    // pressed, so the check should count that month's 50 rows.
                    sc.Start = mes.AddDays(3);
                    using (Responder(avisos, f => Editor(f, e => { editorAbierto = true; Click(e, "btn_Cancelar"); })))
                        Click(agenda, "btnNewAppointment");
                    agenda.Close();
                }

                // The editor handler never ran, a "Mensaje del Sistema" box was answered, and no
                // 51st appointment was saved.
                Assert.False(editorAbierto);
                Assert.Contains("Mensaje del Sistema", avisos);
                Assert.Equal(50, Citas(medico, paciente).Count);
            });
        }

        /// <summary>
        /// Opens the agenda as MainForm does and waits up to 20 seconds for its refresh button to
        /// turn enabled, then pumps 300 ms more so that later events settle.
        /// </summary>
        private static FrmScheduler AbrirAgenda(Medico medico)
        {
            var agenda = new FrmScheduler(medico, medico.Id, 0);
            agenda.Show();
            var refresh = Find<SimpleButton>(agenda, "btn_Refresh");
            var watch = Stopwatch.StartNew();
            do Pump(100); while (!refresh.Enabled && watch.ElapsedMilliseconds < 20000);
            Pump(300);
            return agenda;
        }

        /// <summary>
        /// Moves the view to the given day and presses the new-appointment button; the handler
        /// picks the patient, sets the subject and saves.
        /// </summary>
        private static void NuevaCita(Form agenda, SchedulerControl sc, DateTime dia, int pacienteId, List<string> avisos)
        {
            sc.Start = dia;
            using (Responder(avisos, f => Editor(f, e =>
            {
                Find<LookUpEdit>(e, "lkp_Paciente").EditValue = pacienteId;
                SetText(e, "txt_Asunto", "Consulta");
                Click(e, "btn_Guardar");
            })))
                Click(agenda, "btnNewAppointment");
        }

        private static List<DataRow> Citas(Medico medico, Paciente paciente)
        {
            var tabla = new AgendaService().LoadAppointmentsDataSet(medico, null, medico.Id).Tables["dt_tbl_appointment"];
            // PACIENTEID is compared as text, so the column's numeric type does not matter.
            return tabla.Rows.Cast<DataRow>().Where(r => r["PACIENTEID"].ToString() == paciente.Id.ToString()).ToList();
        }

        private static bool Editor(Form form, Action<OutlookAppointmentForm> action)
        {
            // Any other form, or an editor not yet visible, returns false, so Responder keeps
            // offering forms on later ticks.
            if (!(form is OutlookAppointmentForm editor) || !editor.Visible) return false;
            // Posted, so that a message box the action opens finds the timer free to answer it.
            editor.BeginInvoke((Action)(() => action(editor)));
            return true;
        }

        private static IDisposable Responder(List<string> avisos, Func<Form, bool> handler)
        {
            var done = false;
            var busy = false;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        var botones = form.Controls.OfType<Button>().ToList();
                        // Yes comes before OK; a box with neither is skipped and tried again on
                        // the next tick.
                        var boton = botones.FirstOrDefault(b => b.Text == "Yes") ?? botones.FirstOrDefault(b => b.Text == "OK");
                        if (boton == null) continue;
                        avisos.Add(form.Text);
                        boton.PerformClick();
                    }
                    else if (!done && !busy)
                    {
                        // busy keeps a tick that fires while the handler is still running from
                        // calling it again; done stops the offers once it has acted.
                        busy = true;
                        try { done = handler(form); }
                        finally { busy = false; }
                    }
                }
            };
            timer.Start();
            // The timer is handed back as IDisposable, and disposing it stops the ticks.
            return timer;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static void SetText(Control parent, string name, string text)
        {
            Find<Control>(parent, name).Text = text;
        }

        private static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }

        private static void Pump(int milliseconds)
        {
            var watch = Stopwatch.StartNew();
            // Each pass handles pending messages and then sleeps 20 ms, until the given time has
            // passed.
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
