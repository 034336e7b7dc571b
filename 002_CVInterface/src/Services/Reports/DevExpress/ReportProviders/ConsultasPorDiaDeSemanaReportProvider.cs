/*
 * Reuses the base bar-chart Create unchanged and swaps in weekday-grouped consultation counts, its
 * own title and report id 7.
 */
using System;
using System.Collections.Generic;

using CV.Interface.Services.Models;
using CV.Interface.Services.Reports.DevExpress.DataSourceProviders;

namespace CV.Interface.Services.Reports.DevExpress.ReportProviders
{
    public class ConsultasPorDiaDeSemanaReportProvider : ConsultasPorDatePartReportProvider
    {
        private readonly ConsultasPorDatePartDiaDeSemanaDataSourceProvider _consultasPorDatePartDiaDeSemanaDataSourceProvider;

        public ConsultasPorDiaDeSemanaReportProvider()
        {
            _consultasPorDatePartDiaDeSemanaDataSourceProvider = new ConsultasPorDatePartDiaDeSemanaDataSourceProvider();
        }

        /// <summary>
        /// Replaces the base month source, so each bar is one weekday's consultation count for the
        /// médico within the range.
        /// </summary>
        protected override IEnumerable<PacientesPorDatePart> GetReportDataSource(int medicoId, DateTime startDate, DateTime endDate)
        {
            return _consultasPorDatePartDiaDeSemanaDataSourceProvider.GetReportSource(medicoId, startDate, endDate);
        }

        protected override string GetTitle()
        {
            return "Consultas Por Día de la Semana";
        }

        /// <summary>
        /// Answers only id 7, in place of the base class's 6.
        /// </summary>
        public override bool CanHandle(int reportId)
        {
            return reportId == 7;
        }
    }
}
