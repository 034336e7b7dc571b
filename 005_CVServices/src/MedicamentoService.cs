/*
 * Declares MedicamentoService, adding no members to Interfaces.IMedicamentoService.
 */
namespace CV.Services
{
    public class MedicamentoService : Interfaces.IMedicamentoService
    {
    }
}
