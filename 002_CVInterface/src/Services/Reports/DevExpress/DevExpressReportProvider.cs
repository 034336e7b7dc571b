/*
 * Routes report requests to the matching report builder and passes patient, consultation and
 * médico reports straight through to a single ReporteDataProvider. The constructor registers the
 * chart and summary builders in a fixed order. Create scans that list and hands the request to the
 * first builder whose CanHandle accepts the request id. The other overrides forward their
 * arguments unchanged and return the resulting data, adding no logic of their own.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;

using CV.Core.Entities;
using CV.Data.DataProvider;
using CV.Data.DataSets;
using CV.Interface.Services.Models;
using CV.Interface.Services.Reports.DevExpress.ReportProviders;

using DevExpress.XtraReports.UI;

namespace CV.Interface.Services.Reports.DevExpress
{
    public class DevExpressReportProvider : DevExpressReportProviderBase
    {
        /// <summary>
        /// Ordered registry scanned by Create; position matters because the first builder that
        /// accepts an id wins.
        /// </summary>
        private readonly IList<IReportDataProvider> _reportDataProviders;
        /// <summary>
        /// Shared by every pass-through report method below and built once per instance in the
        /// constructor.
        /// </summary>
        private readonly ReporteDataProvider _reporteDataProvider;

        public DevExpressReportProvider()
        {
            _reporteDataProvider = new ReporteDataProvider();
            _reportDataProviders = new List<IReportDataProvider>();
            
            // Registration order decides which builder answers an id that more than one builder
            // accepts, since Create stops at the first match.
            _reportDataProviders.Add(new ConsultasPorDiaReportProvider());
            _reportDataProviders.Add(new ConsultasPorDiaDeSemanaReportProvider());
            _reportDataProviders.Add(new ConsultasPorDiaMesReportProvider());            
            _reportDataProviders.Add(new PacienteSexoReportProvider());
            _reportDataProviders.Add(new EnfermedadesMasComunesReportProvider());
            _reportDataProviders.Add(new PacientesConAdeudosReportProvider());
            _reportDataProviders.Add(new IngresosPorDiaDeSemanaReportProvider());
            _reportDataProviders.Add(new CargosPagosPorDiaReportProvider());
            _reportDataProviders.Add(new IngresosPorFormaDePagoReportProvider());
            _reportDataProviders.Add(new CargosPorCategoriaReportProvider());
            _reportDataProviders.Add(new MedicamentosMasRecetadosReportProvider());
            _reportDataProviders.Add(new TransaccionesPorDiaReportProvider());
        }

        public override ds_reporte ReportePacientes(Int32 pacienteId, Int32 usuarioId)
        {
            return _reporteDataProvider.ReportePacientes(pacienteId, usuarioId);
        }

        public override ds_reporte ReporteHistoriaClinica(Int32 pacienteId)
        {
            return _reporteDataProvider.ReporteHistoriaClinica(pacienteId);
        }

        public override ds_reporte GetConsultas(Int32 pacienteId)
        {
            return _reporteDataProvider.GetConsultas(pacienteId);
        }

        public override ds_reporte GetConsulta(Int32 consultaId)
        {
            return _reporteDataProvider.GetConsulta(consultaId);
        }

        public override ds_reporte ReporteIncapacidad(Int32 pacienteId)
        {
            return _reporteDataProvider.ReporteIncapacidad(pacienteId);
        }

        public override ds_reporte ReporteEstadoDeCuenta(int pacienteId, DateTime startDate, DateTime endDate)
        {
            return _reporteDataProvider.ReporteEstadoDeCuenta(pacienteId, startDate, endDate);
        }

        public override IList<Reporte> GetByCategoriaId(int categoriaId)
        {
            // Filters the full list from Get in memory, so each call loads every report first; an
            // unknown categoria id gives an empty list rather than an error.
            var source = Get();
            return source.Where(x => x.Categoria.Id == categoriaId).ToList();
        }

        public override DataSet ReporteHojaDiariaDePacientes(DateTime startDate, DateTime endDate)
        {
            return _reporteDataProvider.ReporteHojaDiariaDePacientes(startDate, endDate);
        }

        public override DataSet ReporteListadoDeConsultas(DateTime startDate, DateTime endDate)
        {
            return _reporteDataProvider.ReporteListadoDeConsultas(startDate, endDate);
        }

        public override DataSet GetMedico(int medicoId)
        {
            return _reporteDataProvider.GetMedico(medicoId);
        }

        public override XtraReport Create(ReportRequest request)
        {
            IReportDataProvider reportDataProvider = null;
            
            // Linear search: a request with Id 15 is declined by the earlier builders and claimed
            // by CargosPorCategoriaReportProvider, which ends the loop.
            foreach( var provider in _reportDataProviders ) {
                if (provider.CanHandle(request.Id))
                {
                    reportDataProvider = provider;
                    break;
                }
            }

            // No registered builder accepted the id, so the request is rejected with an
            // ArgumentException naming the request parameter.
            if(reportDataProvider == null)
            {
                throw new ArgumentException("Report Provider not found.", "request");
            }
           
            return reportDataProvider.Create(request);
        }
    }
}
