using System.Collections.Generic;
using CV.Core.Models.Validation;
using CV.Data;
using CV.Services.Interfaces;
using CV.Services.Models.Reports;
using CV.Services.Reports.Providers;
using CV.Services.Validation.Interfaces;

namespace CV.Services.Reports
{
    public interface IReportService
    {
        event System.EventHandler<BeforeOutputEventArgs> BeforeOutput;
        event System.EventHandler<AfterOutputEventArgs> AfterOutput;
        /// <summary>
        /// Gets the report's category list.
        /// </summary>
        IList<ReportCategoryModel> GetCategorias();
        /// <summary>
        /// Gets the report's list by category.
        /// </summary>
        IList<ReportModel> GetByCategoriaId(int categoriaId);
        /// <summary>
        /// Gets the specific report details.
        /// </summary>
        ReportModel Get(int reportId);
        /// <summary>
        /// Runs the report.
        /// </summary>
        void RunReport(RunReportRequest runReportRequest);
        bool CanHandle(ReportType reportType);
        ReportCriteriaModel GetFilterSettings(int reportId);
    }
}
