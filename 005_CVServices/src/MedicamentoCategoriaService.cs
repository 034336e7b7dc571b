/*
 * Declares MedicamentoCategoriaService, which adds nothing beyond IMedicamentoCategoriaService.
 */
using CV.Core.Entities;
using CV.Data.DataProvider;
using CV.Services.Interfaces;

namespace CV.Services
{
    public class MedicamentoCategoriaService : IMedicamentoCategoriaService
    {
    }
}
