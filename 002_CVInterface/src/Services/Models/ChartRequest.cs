/*
 * Carries the input for the dashboard chart creators: the medico, the date range and the
 * ChartControl they draw on. The constructor sets everything once and stores the dates as given.
 */
using DevExpress.XtraCharts;
using System;

namespace CV.Interface.Services.Models
{
    public class ChartRequest
    {
        public int MedicoId { get; private set; }

        public DateTime StartDate { get; private set; }

        public DateTime EndDate { get; private set; }

        public ChartControl Chart { get; private set; }

        public ChartRequest(int medicoId, DateTime startDate, DateTime endDate, ChartControl chart)
        {
            MedicoId = medicoId;
            StartDate = startDate;
            EndDate = endDate;
            Chart = chart;
        }
    }
}
