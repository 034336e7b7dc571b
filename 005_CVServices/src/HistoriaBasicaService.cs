/*
 * Declares HistoriaBasicaService, which adds nothing of its own to IHistoriaBasicaService.
 */
using CV.Services.Interfaces;

namespace CV.Services
{
    public class HistoriaBasicaService : IHistoriaBasicaService
    {
    }
}
