/*
 * Holds the inputs for running a report. The report, user and doctor ids are fixed at
 * construction. The patient id and date range stay settable and default to 0 and DateTime.MinValue
 * until assigned.
 */
using System;

namespace CV.Services.Models.Reports
{
    public class RunReportRequest
    {
        public RunReportRequest(int reportId, int usuarioId, int medicoId)
        {
            ReportId = reportId;
            UsuarioId = usuarioId;
            MedicoId = medicoId;
        }

        public int ReportId { get; private set; }
        public int UsuarioId { get; private set; }
        public int MedicoId { get; private set; }
        public int PacienteId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
