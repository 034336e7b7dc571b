/*
 * UI tests for the médico's profile and consultorio, for the assistants he adds and the modules he
 * grants them, and for sharing a chart. Each test body runs through RunSta on a new STA thread,
 * together with a Dialogos whose 100 ms timer answers message boxes and the forms registered with
 * Al. A test registers its answer with Al before the step that opens that modal form, and
 * afterwards reads the results back through the services or by opening the form again. Message-box
 * texts are gathered in Mensajes so that assertions can check what the user was told.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Core.Enums;
using CV.Interface;
using CV.Interface.Medicos;
using CV.Interface.Pacientes;
using CV.Interface.Recepcionistas;
using CV.Interface.Users;
using CV.Services;
using CV.Services.Notifications;
using CV.Tests.Data;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace CV.Tests.Interface
{
    /// <summary>
    /// The médico's profile and consultorio, his assistants and the modules he grants them,
    /// and sharing a chart, as MainForm opens the forms. Message boxes are answered as a user would.
    /// </summary>
    [Collection("Database")]
    public class MedicosTests
    {
        [Fact]
        public void ElMedicoGuardaSuPerfilYLoVuelveAVer()
        {
            RunSta(dialogos =>
            {
                var medico = Alta.Medico();
                using (var frm = new FrmMedicos(medico.Id))
                {
                    frm.Show();
                    Find<TextEdit>(frm, "txt_Especialidad").Text = "Pediatría";
                    Find<TextEdit>(frm, "txt_TelefonoOficina").Text = "555-0101";
                    // ClickItem waits until the ribbon item is enabled before clicking it.
                    ClickItem(frm, "barButtonItem_Save");
                    frm.Close();
                }
                // Atender records the message box's text as it answers it, so the confirmation can
                // be checked after the form is gone.
                Assert.Contains("Los cambios fueron guardados exitosamente.", dialogos.Mensajes);

                using (var frm = new FrmMedicos(medico.Id))
                {
                    Assert.Equal("Pediatría", Find<TextEdit>(frm, "txt_Especialidad").Text);
                    Assert.Equal("555-0101", Find<TextEdit>(frm, "txt_TelefonoOficina").Text);
                }
            });
        }

        [Fact]
        public void MiConsultorioMedicoSeGuardaConSuLogoYSeVuelveAAbrir()
        {
            RunSta(dialogos =>
            {
                var medico = Alta.Medico();
                using (var main = new MainForm(medico))
                {
                    main.Show();
                    main.ShowExpedienteReceiveNotificationTimer.Stop();
                    // The navigation handler is private; invoking it with a null sender and null
                    // arguments opens the form the same way the link does.
                    var abrir = typeof(MainForm).GetMethod("NavBarItemConsultorioDetallesLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance);
                    abrir.Invoke(main, new object[] { null, null });
                    var frm = main.MdiChildren.Single(f => f.Name == "FrmConsultorio");
                    Find<TextEdit>(frm, "txt_Nombre").Text = "Consultorio Norte";
                    // A blank 16×16 bitmap is enough to give the consultorio a logo, which is
                    // checked through the service after MainForm closes.
                    Find<PictureEdit>(frm, "pictureEdit_Logo").Image = new Bitmap(16, 16);
                    ClickItem(frm, "barButtonItem_Save");
                    frm.Close();

                    abrir.Invoke(main, new object[] { null, null });
                    // Only a visible FrmConsultorio is taken, so Single finds the newly opened one
                    // even if another instance is still listed.
                    frm = main.MdiChildren.Single(f => f.Name == "FrmConsultorio" && f.Visible);
                    Assert.Equal("Consultorio Norte", Find<TextEdit>(frm, "txt_Nombre").Text);
                    Assert.Equal(medico.ConsultorioId.ToString(), Find<TextEdit>(frm, "txt_ConsultorioId").Text);
                    main.Close();
                }
                Assert.NotNull(new ConsultorioService().Get(medico.ConsultorioId).Logo);
            });
        }

        [Fact]
        public void UnAsistenteAgregadoConSusModulosApareceEnMisAsistentes()
        {
            RunSta(dialogos =>
            {
                var medico = Alta.Medico();
                var recepcionistaId = AgregarAsistente(medico, "Ana", "Ruiz");

                using (var frm = new FrmMedicoRecepcionistaPerfil(medico, recepcionistaId, true))
                {
                    frm.Show();
                    var negados = Find<ListBoxControl>(frm, "listBoxControl_ModulosNegados");
                    // The Agenda module is picked by its enum value among the denied modules;
                    // btn_Permitir then grants it.
                    negados.SelectedItem = negados.Items.Cast<Modulo>().Single(m => m.Id == (int)AccessControlModule.AccessControlModulesEnum.Agenda);
                    Find<SimpleButton>(frm, "btn_Permitir").PerformClick();
                    ClickItem(frm, "barButtonItem_Save");
                    frm.Close();
                }

                var recepcionista = new RecepcionistaService().Get(recepcionistaId);
                var accessControl = new AccessControlService();
                // The check takes the assistant's user Id and the médico's MedicoId.
                Assert.True(accessControl.CheckAccessControl(AccessControlModule.AccessControlModulesEnum.Agenda, recepcionista.Id, medico.MedicoId));

                using (var frm = new FrmBuscarRecepcionista(medico))
                {
                    frm.Show();
                    Find<TextEdit>(frm, "txt_Buscar").Text = "Ana";
                    Assert.Equal(1, ((GridView)Find<GridControl>(frm, "gridControl_Buscar").MainView).RowCount);
                    Assert.Equal(recepcionistaId, frm.SelectedRecordId);
                }
            });
        }

        [Fact]
        public void ElAsistenteEligeAlMedicoYSeLeNiegaUnModuloNoOtorgado()
        {
            RunSta(dialogos =>
            {
                var medico = Alta.Medico();
                var recepcionista = new RecepcionistaService().Save(new Recepcionista
                {
                    NombreDeUsuario = Alta.Unico("asistente"),
                    Contrasena = "Clave2026",
                    UsuarioTipo = UsuarioTipo.Recepcionista,
                    Nombre = "Luis",
                    Apellido = "Prueba"
                });
                // The assistant gets access to this médico, but no module is granted.
                new UsuarioService().AddUsuarioAcceso(recepcionista.Id, medico.MedicoId);

                // The assistant picks the médico in FrmBuscarRecepcionistaMedico and accepts.
                dialogos.Al("FrmBuscarRecepcionistaMedico", frm => Find<SimpleButton>(frm, "btn_Aceptar").PerformClick());
                using (var main = new MainForm(new RecepcionistaService().GetByUsuarioId(recepcionista.Id)))
                {
                    main.Show();
                    main.ShowExpedienteReceiveNotificationTimer.Stop();
                    typeof(MainForm).GetMethod("NavBarItemConsultorioRecepcionistaDetalleLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(main, new object[] { null, null });

                    // With no module granted, opening the consultorio shows a refusal message and
                    // no FrmConsultorio is opened.
                    Assert.Contains(dialogos.Mensajes, m => m.Contains("no le ha otorgado permiso para accesar al módulo 'Consultorios'"));
                    Assert.DoesNotContain(main.MdiChildren, f => f.Name == "FrmConsultorio");
                    main.Close();
                }
            });
        }

        [Fact]
        public void CompartirUnExpedienteConSuAsistenteLeEnviaUnaNotificacion()
        {
            RunSta(dialogos =>
            {
                var medico = Alta.Medico();
                var paciente = Alta.Paciente(medico);
                var recepcionistaId = AgregarAsistente(medico, "Eva", "Lara");
                var asistente = new RecepcionistaService().Get(recepcionistaId);

                // Share: the assistant is chosen in FrmBuscarUser.
                dialogos.Al("FrmBuscarUser", frm =>
                {
                    var vista = (GridView)Find<GridControl>(frm, "gridControl_Buscar").MainView;
                    // Focuses the row whose Id is the assistant's; Single fails if the assistant
                    // is missing from the list or listed twice.
                    vista.FocusedRowHandle = Enumerable.Range(0, vista.RowCount).Single(i => (int)vista.GetDataRow(i)["Id"] == asistente.Id);
                    Find<SimpleButton>(frm, "btn_Aceptar").PerformClick();
                });
                // Must come before FrmPacientes is created, so that its background load reports
                // back to this thread.
                dialogos.PostearAEsteHilo();
                using (var frm = new FrmPacientes(medico, paciente.Id))
                {
                    frm.Show();
                    ClickItem(frm, "barButtonItem3");
                    frm.Close();
                }

                // Assert.Single fails unless the assistant has exactly one notification, and it
                // returns that notification for the checks below.
                var notificacion = Assert.Single(new ExpedienteSentNotificationService().GetForUser(asistente.Id));
                Assert.Equal(paciente.Id, notificacion.PacienteId);
                Assert.Equal(medico.Id, notificacion.FromUserId);
            });
        }

        /// <summary>
        /// Answers the modal windows while a test runs: message boxes with OK (their texts are kept)
        /// and the named forms with the given action.
        /// </summary>
        private sealed class Dialogos
        {
            /// <summary>
            /// Texts in the order the message boxes were answered.
            /// </summary>
            public readonly List<string> Mensajes = new List<string>();
            /// <summary>
            /// One action per form Name; a later Al for the same name replaces the earlier one.
            /// </summary>
            private readonly Dictionary<string, Action<Form>> _acciones = new Dictionary<string, Action<Form>>();

            /// <summary>
            /// Made on the test thread, because Dialogos is built inside RunSta's thread; its
            /// handle is created only when PostearAEsteHilo runs.
            /// </summary>
            private readonly Control _hilo = new Control();

            /// <summary>
            /// Mono's Windows Forms context posts to the thread that made the first one, which an
            /// earlier test may have ended: FrmPacientes' background load reports to this thread.
            /// </summary>
            public void PostearAEsteHilo()
            {
                _hilo.CreateControl();
                // Stops Windows Forms from putting its own context back when controls are created;
                // RunSta's finally sets it back to true.
                WindowsFormsSynchronizationContext.AutoInstall = false;
                SynchronizationContext.SetSynchronizationContext(new HiloDePrueba(_hilo));
            }

            public void Al(string formName, Action<Form> accion) => _acciones[formName] = accion;

            public void Atender()
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    if (form.GetType().Name.Contains("MessageBox"))
                    {
                        // Reads the message box's private msgbox_text field when it exists, and
                        // falls back to the window caption otherwise.
                        var texto = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        Mensajes.Add(texto?.GetValue(form) as string ?? form.Text);
                        // Setting DialogResult on a modal form closes it and lets its ShowDialog
                        // return.
                        form.DialogResult = DialogResult.OK;
                    }
                    else if (form.Modal && _acciones.TryGetValue(form.Name, out var accion))
                    {
                        // Removed before running, so each action runs once, even if a tick fires
                        // while it is running.
                        _acciones.Remove(form.Name);
                        accion(form);
                    }
                }
            }
        }

        /// <summary>
        /// Post queues the callback on the control's thread without waiting; Send waits for it.
        /// CreateCopy returns the same instance, so every copy posts to the same control.
        /// </summary>
        private sealed class HiloDePrueba : SynchronizationContext
        {
            private readonly Control _control;
            public HiloDePrueba(Control control) { _control = control; }
            public override void Post(SendOrPostCallback d, object state) => _control.BeginInvoke(d, state);
            public override void Send(SendOrPostCallback d, object state) => _control.Invoke(d, state);
            public override SynchronizationContext CreateCopy() => this;
        }

        /// <summary>
        /// Agregar (assistant): a new assistant through FrmRecepcionistaAgregar; returns its
        /// RecepcionistaId.
        /// </summary>
        private static int AgregarAsistente(Medico medico, string nombre, string apellido)
        {
            using (var frm = new FrmRecepcionistaAgregar(medico))
            {
                frm.Show();
                Find<TextEdit>(frm, "txt_Nombre").Text = nombre;
                Find<TextEdit>(frm, "txt_Apellido").Text = apellido;
                Find<TextEdit>(frm, "txt_NombreDeUsuario").Text = Alta.Unico("asistente");
                Find<TextEdit>(frm, "txt_Contrasena").Text = "Clave2026";
                Find<TextEdit>(frm, "txt_ConfirmarContrasena").Text = "Clave2026";
                Find<SimpleButton>(frm, "btn_Aceptar").PerformClick();
                // OK means the form accepted the input; its selected id is the new assistant's
                // RecepcionistaId.
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                return frm.SelectedRecepcionistaId;
            }
        }

        private static void ClickItem(Form form, string name)
        {
            // As a user does: once the item is enabled (some forms enable theirs after loading).
            var item = AllControls(form).OfType<RibbonControl>().SelectMany(r => r.Items.Cast<BarItem>()).First(i => i.Name == name);
            var reloj = Stopwatch.StartNew();
            // Polls for up to 10 s while processing messages.
            while (!item.Enabled && reloj.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // The item's name is the assertion message, so a timeout shows which item stayed
            // disabled.
            Assert.True(item.Enabled, name);
            item.PerformClick();
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            // Depth first: each control is yielded before its children.
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (var d in AllControls(c)) yield return d;
            }
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static void RunSta(Action<Dialogos> action)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                // Built on this thread, so its control belongs to the thread that runs the test.
                var dialogos = new Dialogos();
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => dialogos.Atender();
                timer.Start();
                try { action(dialogos); }
                catch (Exception ex) { error = ex; }
                finally
                {
                    timer.Stop();
                    // PostearAEsteHilo turns AutoInstall off for the process, so it is set back to
                    // true before the next test's thread starts.
                    WindowsFormsSynchronizationContext.AutoInstall = true;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null) throw new Exception(error.Message, error);
        }
    }
}
