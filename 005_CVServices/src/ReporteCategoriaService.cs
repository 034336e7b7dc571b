/*
 * Declares ReporteCategoriaService on IReporteCategoriaService without adding members of its own.
 */
using CV.Core.Entities;
using CV.Services.Interfaces;
using CV.Data.DataProvider;

namespace CV.Services
{
    public class ReporteCategoriaService : IReporteCategoriaService
    {  
    }
}
