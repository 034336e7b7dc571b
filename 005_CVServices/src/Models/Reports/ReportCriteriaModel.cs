/*
 * Has the same fields as the dynamic ReportOptions: visibility, enabled and checked flags for the
 * patient and other filters, search text, and a start and end date range for a report.
 */
using System;

namespace CV.Services.Models.Reports
{
    public class ReportCriteriaModel
    {
        public bool PatientsFilterEnabled { get; set; }
        public bool PatientsFilterVisible { get; set; }
        public bool AllPatientsVisible { get; set; }
        public bool AllPatientsEnabled { get; set; }
        public bool AllPatientsChecked { get; set; }
        public string SearchText { get; set; }
        public bool OtherFiltersVisible { get; set; }
        public bool OtherFiltersEnabled { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
