using System.Linq;
using CV.Core.Entities;
using CV.Core.Enums;
using CV.Services;
using CV.Services.Notifications;
using Xunit;

namespace CV.Tests.Data
{
    [Collection("Database")]
    public class UsuarioTests
    {
        /// <summary>
        /// The administrator the first-run form creates logs in with his name and password (only
        /// its hash is stored); a wrong password finds nobody.
        /// </summary>
        [Fact]
        public void TheAdministratorLogsInWithHisPassword()
        {
            var medico = Alta.Medico();
            var service = new UsuarioService();

            var usuario = service.Get(Alta.NombreDeUsuario, Alta.Contrasena);
            Assert.Equal(medico.Id, usuario.Id);
            Assert.Equal(UsuarioTipo.Administrador, usuario.UsuarioTipo);
            Assert.NotEqual(Alta.Contrasena, usuario.PasswordHash);
            Assert.Equal(0, service.Get(Alta.NombreDeUsuario, "otra clave").Id);
        }

        /// <summary>
        /// A médico gives an assistant access to his expedientes and to the agenda module: the
        /// assistant then finds the médico in its list, his patients in its search list, and the
        /// module check lets the agenda through and nothing else. The agenda module keeps its sort
        /// order when it is saved.
        /// </summary>
        [Fact]
        public void AReceptionistWithAccessSeesTheMedicosPatients()
        {
            var medico = Alta.Medico();
            var paciente = Alta.Paciente(medico);
            var recepcionistaService = new RecepcionistaService();
            var recepcionista = Alta.Recepcionista();
            var usuarioService = new UsuarioService();
            Assert.False(usuarioService.UsuarioHasAccessToMedicosExpedientes(recepcionista.Id, medico.MedicoId));

            usuarioService.AddUsuarioAcceso(recepcionista.Id, medico.MedicoId);
            var agenda = new ModuloService().GetModuloAccesoNegado(recepcionista.Id, medico.MedicoId)
                .Single(m => m.Id == (int)AccessControlModule.AccessControlModulesEnum.Agenda);
            new ModuloAccesoService().Save(new ModuloAcceso { Usuario = recepcionista, Modulo = agenda, Medico = medico });
            new ModuloService().Save(agenda);
            Assert.Equal(1, new ModuloService().Get(agenda.Id).OrdernarPor);

            Assert.Equal(recepcionista.Id, usuarioService.Get(recepcionista.NombreDeUsuario, "clave").Id);
            Assert.True(usuarioService.UsuarioHasAccessToMedicosExpedientes(recepcionista.Id, medico.MedicoId));
            Assert.NotNull(Alta.Fila(recepcionistaService.GetMedicoLista(recepcionista.RecepcionistaId).Tables[0], "MEDICOID", medico.MedicoId));
            Assert.NotNull(Alta.Fila(new MedicoService().GetRecepcionistaLista(medico.MedicoId).Tables[0], "RECEPCIONISTAID", recepcionista.RecepcionistaId));
            Assert.NotNull(Alta.Fila(new PacienteService().GetSearchList(recepcionista.Id, 50).dt_paciente_search, "PACIENTEID", paciente.Id));
            var accessControl = new AccessControlService();
            Assert.True(accessControl.CheckAccessControl(AccessControlModule.AccessControlModulesEnum.Agenda, recepcionista.Id, medico.MedicoId));
            Assert.False(accessControl.CheckAccessControl(AccessControlModule.AccessControlModulesEnum.ConsultasLaboratorio, recepcionista.Id, medico.MedicoId));

            Assert.True(usuarioService.DeleteUsuarioAcceso(recepcionista.Id, medico.MedicoId));
            Assert.False(usuarioService.UsuarioHasAccessToMedicosExpedientes(recepcionista.Id, medico.MedicoId));
        }

        /// <summary>
        /// Sending an expediente to another user (the médico's assistant) leaves a notification
        /// that user finds.
        /// </summary>
        [Fact]
        public void ASentExpedienteNotifiesTheRecipient()
        {
            var remitente = Alta.Medico();
            var destinatario = Alta.Recepcionista();
            var paciente = Alta.Paciente(remitente);
            var service = new ExpedienteSentNotificationService();

            service.Save(new ExpedienteSentNotification
            {
                FromUserId = remitente.Id, ToUserId = destinatario.Id, PacienteId = paciente.Id, Message = "Le ha enviado un expediente."
            });

            var notificacion = Assert.Single(service.GetForUser(destinatario.Id));
            Assert.Equal(remitente.Id, notificacion.FromUserId);
            Assert.Equal(paciente.Id, notificacion.PacienteId);
            Assert.Equal("Le ha enviado un expediente.", notificacion.Message);
            Assert.DoesNotContain(service.GetForUser(remitente.Id), n => n.PacienteId == paciente.Id);
        }
    }
}
