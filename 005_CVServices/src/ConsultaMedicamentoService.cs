/*
 * Declares ConsultaMedicamentoService on IConsultaMedicamentoService without adding members of its
 * own.
 */
using CV.Core.Entities;
using CV.Services.Interfaces;
using CV.Data.DataProvider;

namespace CV.Services
{
    public class ConsultaMedicamentoService : IConsultaMedicamentoService
    {   
    }
}
