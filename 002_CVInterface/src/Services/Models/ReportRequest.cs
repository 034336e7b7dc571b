/*
 * Carries the parameters for a report: ids for the report, the consultorio and the medico, with an
 * optional date range.
 */
using System;

namespace CV.Interface.Services.Models
{
    public class ReportRequest
    {
        public int Id { get; private set; }

        public int ConsultorioId { get; private set; }

        public int MedicoId { get; private set; }

        public DateTime StartDate { get; private set; }

        public DateTime EndDate { get; private set; }

        public ReportRequest(int id, int consultorioId, int medicoId)
        {
            Id = id;
            ConsultorioId = consultorioId;
            MedicoId = medicoId;
        }

        /// <summary>
        /// EndDate is stored one day later, so an end of day D is kept as D+1, and a comparison
        /// against EndDate can take in times later on day D. The three-argument constructor leaves
        /// both dates at DateTime.MinValue.
        /// </summary>
        public ReportRequest(int id, int consultorioId, int medicoId, DateTime startDate, DateTime endDate)
        {
            Id = id;
            ConsultorioId = consultorioId;
            MedicoId = medicoId;
            StartDate = startDate;
            EndDate = endDate.AddDays(1);
        }
    }
}
