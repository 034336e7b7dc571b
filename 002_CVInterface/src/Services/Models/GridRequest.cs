/*
 * Carries the input for the dashboard table creators: the medico, the date range, and the
 * GridControl with the GridView whose columns get configured. The constructor sets all values
 * once, and the dates are kept as given, unlike in ReportRequest.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System;

namespace CV.Interface.Services.Models
{
    public class GridRequest
    {
        public int MedicoId { get; private set; }

        public DateTime StartDate { get; private set; }

        public DateTime EndDate { get; private set; }

        public GridControl Grid { get; private set; }

        public GridView GridView { get; private set; }

        public GridRequest(int medicoId, DateTime startDate, DateTime endDate, GridControl grid, GridView view)
        {
            MedicoId = medicoId;
            StartDate = startDate;
            EndDate = endDate;
            Grid = grid;
            GridView = view;
        }
    }
}
