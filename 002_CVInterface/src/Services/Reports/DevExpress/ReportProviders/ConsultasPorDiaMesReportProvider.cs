/*
 * Reuses the base bar-chart Create with its own instance of the month-grouped source, keeping the
 * base title but answering report id 8 instead of 6.
 */
using System;
using System.Collections.Generic;

using CV.Interface.Services.Models;
using CV.Interface.Services.Reports.DevExpress.DataSourceProviders;

namespace CV.Interface.Services.Reports.DevExpress.ReportProviders
{
	public class ConsultasPorDiaMesReportProvider : ConsultasPorDatePartReportProvider
	{
		private readonly ConsultasPorDatePartMesDataSourceProvider _consultasPorDatePartMesDataSourceProvider;

		public ConsultasPorDiaMesReportProvider()
		{
			_consultasPorDatePartMesDataSourceProvider = new ConsultasPorDatePartMesDataSourceProvider();
		}

		/// <summary>
		/// Returns the same kind of month-grouped counts as the base default, read through this
		/// class's own provider instance.
		/// </summary>
		protected override IEnumerable<PacientesPorDatePart> GetReportDataSource(int medicoId, DateTime startDate, DateTime endDate)
		{
			return _consultasPorDatePartMesDataSourceProvider.GetReportSource(medicoId, startDate, endDate);
		}

		protected override string GetTitle()
		{
			return "Consultas Por Mes";
		}

		public override bool CanHandle(int reportId)
		{
			return reportId == 8;
		}
	}
}
