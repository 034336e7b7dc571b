/*
 * Declares the contract a DevExpress report provider fulfils on top of the shared Reporte service
 * base. It covers typed ds_reporte or plain DataSet queries keyed by patient, consultation, doctor
 * or date range, and a lookup of report definitions by category. It also declares Create, which
 * builds a finished XtraReport from a ReportRequest.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CV.Core.Entities;
using CV.Data.DataProvider;
using CV.Data.DataSets;
using CV.Interface.Services.Models;
using CV.Services.Interfaces;
using DevExpress.XtraReports.UI;
namespace CV.Interface.Services.Reports.DevExpress
{
    public abstract class DevExpressReportProviderBase : ServiceBase<Reporte, ReporteDataProvider>
    {
        public abstract ds_reporte ReportePacientes(int pacienteId, int usuarioId);
        public abstract ds_reporte ReporteHistoriaClinica(int pacienteId);
        public abstract ds_reporte GetConsultas(int pacienteId);
        public abstract ds_reporte GetConsulta(int consultaId);
        public abstract ds_reporte ReporteIncapacidad(int pacienteId);
        public abstract ds_reporte ReporteEstadoDeCuenta(int pacienteId, DateTime startDate, DateTime endDate);
        public abstract IList<Reporte> GetByCategoriaId(int categoriaId);
        public abstract DataSet ReporteHojaDiariaDePacientes(DateTime startDate, DateTime endDate);
        public abstract DataSet ReporteListadoDeConsultas(DateTime startDate, DateTime endDate);
        public abstract DataSet GetMedico(int medicoId);
        /// <summary>
        /// Returns a ready report rather than data, so a caller can preview it without binding a
        /// DataSource itself.
        /// </summary>
        public abstract XtraReport Create(ReportRequest request);
    }
}
