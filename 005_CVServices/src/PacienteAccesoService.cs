/*
 * Looks up the PacienteAcceso record for a user and medico pair through a
 * PacienteAccesoDataProvider that the constructor creates once and every call reuses.
 */
using CV.Core.Entities;
using CV.Data.DataProvider;
using CV.Services.Interfaces;

namespace CV.Services
{
    public class PacienteAccesoService : IPacienteAccesoService
    {
        private readonly PacienteAccesoDataProvider _pacienteAccesoDataProvider;

        public PacienteAccesoService()
        {
            _pacienteAccesoDataProvider = new PacienteAccesoDataProvider();
        }

        public PacienteAcceso Get(int usuarioId, int medicoId)
        {
            return _pacienteAccesoDataProvider.Get(usuarioId, medicoId);
        }
    }

}
