/*
 * Abstract Usuario service that adds, on top of ServiceBase, members to check, grant and revoke a
 * usuario's access to a medico's expedientes by id.
 */
using CV.Core.Entities;
using CV.Data.DataProvider;

namespace CV.Services.Interfaces
{
    public abstract class IUsuarioService : ServiceBase<Usuario, UsuarioDataProvider>
    {
        public abstract bool UsuarioHasAccessToMedicosExpedientes(int usuarioId, int medicoId);
        public abstract void AddUsuarioAcceso(int usuarioId, int medicoId);
        public abstract bool DeleteUsuarioAcceso(int usuarioId, int medicoId);
    }
}
