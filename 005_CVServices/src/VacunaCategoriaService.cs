/*
 * Declares VacunaCategoriaService, which adds nothing to IVacunaCategoriaService.
 */
using CV.Services.Interfaces;

namespace CV.Services
{
    public class VacunaCategoriaService : IVacunaCategoriaService
    {
    }
}
