/*
 * Answers whether a user may use a module for a given medico by passing the module's integer value
 * to a new AccessControlDataProvider on each call.
 */
using CV.Core.Enums;
using CV.Data.DataProvider;
using CV.Services.Interfaces;

namespace CV.Services
{
    public class AccessControlService : IAccessControlService
    {
        public bool CheckAccessControl(AccessControlModule.AccessControlModulesEnum module, int usuarioId
            , int medicoId)
        {
            var myModule = new AccessControlDataProvider();
            return myModule.CheckAccessControl((int)module, usuarioId, medicoId);
        }
    }
}
