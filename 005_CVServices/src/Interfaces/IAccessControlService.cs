/*
 * Declares one check that takes a module enum value, a usuario id and a medico id and returns a
 * bool.
 */
using static CV.Core.Enums.AccessControlModule;

namespace CV.Services.Interfaces
{
    public interface IAccessControlService
    {
        bool CheckAccessControl(AccessControlModulesEnum moduleId, int usuarioId, int medicoId);
    }
}
