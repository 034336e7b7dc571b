/*
 * Implements the report service for DevExpress reports. It lists categories and report definitions
 * as models, gives the filter settings the report dialog should use for a report id, and opens the
 * chosen report in a preview. Data comes from the DevExpress report provider as datasets, which
 * RunReport merges into one dataset per report before binding it to that report's DataSource.
 * Report ids 6 to 17 are built entirely by the provider's Create, while the other handled ids pair
 * a report class with datasets gathered here. GetFilterSettings and RunReport switch on the same
 * ids, so a new report needs a case in both.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CV.Core.Entities;
using CV.Data.DataProvider;
using CV.Interface.Helpers;
using CV.Interface.Reports;
using CV.Interface.Services.Models;
using CV.Interface.Services.Reports.DevExpress;
using CV.Services;
using CV.Services.Interfaces;
using CV.Services.Models.Reports;
using CV.Services.Reports;
using CV.Data.DataSets;
using DevExpress.XtraReports.UI;

namespace CV.Interface.Services.Reports
{
    public class DevExpressReportService : IReportService
    {
        public event EventHandler<BeforeOutputEventArgs> BeforeOutput;

        public event EventHandler<AfterOutputEventArgs> AfterOutput;

        private readonly IReporteCategoriaService _reporteCategoriaService;

        /// <summary>
        /// Each service instance creates and owns its own provider in the constructor.
        /// </summary>
        private readonly DevExpressReportProvider _devExpressReportProvider;

        public DevExpressReportService()
        {
            _reporteCategoriaService = new ReporteCategoriaService();

            _devExpressReportProvider = new DevExpressReportProvider();
        }

        /// <summary>
        /// Reads every category through the ServiceBase Get method, reached by casting the
        /// interface field to that base class. Each entity is projected to an Id and Category pair.
        /// </summary>
        IList<ReportCategoryModel> IReportService.GetCategorias()
        {
            var entities = ((ServiceBase<ReporteCategoria, ReporteCategoriaDataProvider>)_reporteCategoriaService).Get();
            
            var report = entities.Select(x => new ReportCategoryModel
            {
                Id = x.Id, 
                Category = x.Categoria
            }).ToList();

            return report;
        }

        /// <summary>
        /// Each Reporte in the category goes through ConvertReportToReportModel, so every entity
        /// needs its Categoria loaded.
        /// </summary>
        IList<ReportModel> IReportService.GetByCategoriaId(int categoriaId)
        {
            var entities = _devExpressReportProvider.GetByCategoriaId(categoriaId);

            var reports = entities.Select(ConvertReportToReportModel).ToList();

            return reports;
        }

        /// <summary>
        /// The entity returned for reportId is passed to the converter without a null check, so the
        /// id must exist.
        /// </summary>
        ReportModel IReportService.Get(int reportId)
        {
            var entity = _devExpressReportProvider.Get(reportId);

            var result = ConvertReportToReportModel(entity);

            return result;
        }

        /// <summary>
        /// Previews one report for the patient, user and doctor in the request. The first and last
        /// consultation ids and the patient and doctor datasets are fetched before the switch for
        /// every id, even ids that never use them. An id outside 1 to 19 matches no case, so
        /// nothing is shown after those fetches.
        /// </summary>
        void IReportService.RunReport(RunReportRequest request)
        {
            var pacienteId = request.PacienteId;
            var usuarioId = request.UsuarioId;
            var reportId = request.ReportId;
            var medicoId = request.MedicoId;

            var consultaService = new ConsultaBasicaService();

            var lastConsulta = consultaService.GetLast(pacienteId);
            var firstConsulta = consultaService.GetFirst(pacienteId);

            // A patient with no consultations gets id 0 here, and that 0 is what GetConsulta
            // receives for reports 2 and 3.
            var lastConsultaId = lastConsulta == null ? 0 : lastConsulta.Id;
            var firstConsultaId = firstConsulta == null ? 0 : firstConsulta.Id;

            var pacienteDataSet = _devExpressReportProvider.ReportePacientes(pacienteId, usuarioId);
            var medicoDataSet = _devExpressReportProvider.GetMedico(medicoId);
            // Merging the doctor's tables into the patient dataset lets reports 1 and 2 read
            // doctor fields from the same source.
            pacienteDataSet.Merge(medicoDataSet);

            switch (reportId)
            {
                case 1:
                    var pacienteByPacienteId = new PacienteLista(1);
                    pacienteByPacienteId.DataSource = pacienteDataSet;
                    pacienteByPacienteId.ShowPreviewDialog();
                    break;
                case 2:

                    // The fixed range covers the whole account history. Because day and month are
                    // both 01, the text parses the same under day-first or month-first cultures.
                    var startDateServerFormat = Convert.ToDateTime("01/01/1990");
                    var endDateServerFormat = Convert.ToDateTime("01/01/2030");

                    var estadoDeCuentaReport = new PacienteEstadoDeCuenta(1, pacienteId, startDateServerFormat, endDateServerFormat);
                    var consultaDataSet = _devExpressReportProvider.GetConsulta(lastConsultaId);

                    var estadoDeCuentaDataSet = _devExpressReportProvider.ReporteEstadoDeCuenta(pacienteId, startDateServerFormat, endDateServerFormat);
                    // The last consultation and the account statement join the patient dataset.
                    // AcceptChanges then marks all merged rows as unchanged rather than added.
                    pacienteDataSet.Merge(consultaDataSet);
                    pacienteDataSet.Merge(estadoDeCuentaDataSet);
                    pacienteDataSet.AcceptChanges();

                    estadoDeCuentaReport.DataSource = pacienteDataSet;
                    estadoDeCuentaReport.DataMember = estadoDeCuentaReport.DataMember;
                    estadoDeCuentaReport.ShowPreviewDialog();
                    break;
                case 3:
                    var report = new PacienteHistoriaClinica(1);
                    var hcd = _devExpressReportProvider.ReporteHistoriaClinica(pacienteId);
                    var consultasDataSet = _devExpressReportProvider.GetConsulta(firstConsultaId);

                    // Starts a fresh ds_reporte instead of extending the patient dataset. It
                    // combines patient, doctor, clinical history and the first consultation.
                    var fullDataSet = new ds_reporte();
                    fullDataSet.Merge(pacienteDataSet);
                    fullDataSet.Merge(hcd);
                    fullDataSet.Merge(consultasDataSet);
                    fullDataSet.Merge(medicoDataSet);
                    fullDataSet.AcceptChanges();
                    
                    report.DataSource = fullDataSet;
                    report.ShowPreviewDialog();
                    break;
                case 4:
                    var incapacidadReport = new PacienteIncapacidad(1);
                    // This report binds only the incapacity dataset, not the patient and doctor
                    // data gathered above.
                    var incapacidadDataSet = _devExpressReportProvider.ReporteIncapacidad(pacienteId);
                    incapacidadReport.DataSource = incapacidadDataSet;
                    incapacidadReport.ShowPreviewDialog();
                    break;
                case 5:
                    var desdeFecha = request.StartDate;
                    var hastaFecha = request.EndDate;

                    // Report 5 uses the request's date range and is not tied to the patient; only
                    // the doctor tables are added to its data.
                    var hojaDiariaReport = new HojaDiariaDePacientes(1, desdeFecha, hastaFecha);
                    var hojaDiariaDataSet = _devExpressReportProvider.ReporteHojaDiariaDePacientes(desdeFecha, hastaFecha);

                    var ds = new ds_reporte();
                    ds.Merge(hojaDiariaDataSet);
                    ds.Merge(medicoDataSet);
                    ds.AcceptChanges();

                    hojaDiariaReport.DataSource = ds;
                    hojaDiariaReport.ShowPreviewDialog();
                    break;
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                    var dStartDateServerFormat = request.StartDate;
                    var dEndDateServerFormat = request.EndDate;

                    // For these ids, the report id, doctor and request dates go into a
                    // ReportRequest, and the provider's Create returns the whole report ready to
                    // preview.
                    var dRequest = new ReportRequest(reportId, 1, medicoId, dStartDateServerFormat, dEndDateServerFormat);

                    var devxReport = _devExpressReportProvider.Create(dRequest);

                    devxReport.ShowPreviewDialog();
                    break;
                case 18:
                    var resumen = new ConsultaAllSummary(1);

                    // Uses a new provider instance rather than the field. GetConsultas loads every
                    // consultation of the patient, whereas reports 2 and 3 load a single one.
                    var devProvider = new DevExpressReportProvider();
                    var pacientesDataSet = devProvider.ReportePacientes(pacienteId, usuarioId);
                    var historiaClinicaDataSet = devProvider.ReporteHistoriaClinica(pacienteId);
                    var consultasDataSet2 = devProvider.GetConsultas(pacienteId);

                    pacientesDataSet.Merge(historiaClinicaDataSet);
                    pacientesDataSet.Merge(consultasDataSet2);

                    resumen.DataSource = pacientesDataSet;
                    resumen.ShowPreviewDialog();
                    break;
                case 19:
                    var startDate19 = request.StartDate;
                    var endDate19 = request.EndDate;

                    // Report 19 binds the provider's dataset directly, so it carries no patient or
                    // doctor tables.
                    var report19 = new ListadoDeConsultas(1, startDate19, endDate19);
                    var listadoDeConsultasDataSet = _devExpressReportProvider.ReporteListadoDeConsultas(startDate19, endDate19);
                    report19.DataSource = listadoDeConsultasDataSet;
                    report19.ShowPreviewDialog();
                    break;
            }
        }

        /// <summary>
        /// Tells the report dialog which filters to show for a report and which dates to start
        /// with. The first switch picks the filter layout and the second sets a default range
        /// ending today. Ids it does not list, such as 1, keep the defaults set here and get no
        /// dates from this method. For example, id 12 hides the patient filter, shows the other
        /// filters and starts 15 days before today.
        /// </summary>
        ReportCriteriaModel IReportService.GetFilterSettings(int reportId)
        {
            var result = new ReportCriteriaModel();
            
            result.PatientsFilterVisible = true;
            result.OtherFiltersVisible = false;
            result.PatientsFilterVisible = true;
            result.OtherFiltersVisible = false;
            result.AllPatientsEnabled = true;
            result.AllPatientsVisible = true;
            result.AllPatientsChecked = false;
            result.SearchText = string.Empty;

            switch (reportId)
            {
                // These are single-patient reports, so the all-patients option is hidden, disabled
                // and unchecked, and one patient must be picked.
                case 2:
                case 3:
                case 4:
                case 18:
                    result.AllPatientsEnabled = false;
                    result.AllPatientsVisible = false;
                    result.AllPatientsChecked = false;
                    break;
                // Date-range reports, here and in the next group, swap the patient filter for the
                // other filters.
                case 5:
                case 19:
                    result.PatientsFilterVisible = false;
                    result.OtherFiltersVisible = true;
                    break;
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                    result.PatientsFilterVisible = false;
                    result.OtherFiltersVisible = true;
                    break;
            }

            switch (reportId)
            {
                case 2:
                case 3:
                case 4:
                case 5:
                case 19:
                    // Reports 2 to 5 and 19 default to today only. Report 2 still ignores these
                    // dates in RunReport and uses its fixed range.
                    result.StartDate = DateTime.Today;
                    result.EndDate = DateTime.Today;
                    break;
                case 6:
                    result.StartDate = DateTime.Today.AddDays(-7);
                    result.EndDate = DateTime.Today;
                    break;
                case 7:
                case 8:
                case 9:
                case 10:
                    result.StartDate = DateTime.Today.AddYears(-1);
                    result.EndDate = DateTime.Today;
                    break;
                case 11:
                    result.StartDate = DateTime.Today.AddYears(-1);
                    result.EndDate = DateTime.Today;
                    break;
                case 12:
                case 13:
                    result.StartDate = DateTime.Today.AddDays(-15);
                    result.EndDate = DateTime.Today;
                    break;
                case 14:
                case 15:
                case 16:
                    result.StartDate = DateTime.Today.AddYears(-1);
                    result.EndDate = DateTime.Today;
                    break;
                case 17:
                    // Report 17 defaults to yesterday through today.
                    result.StartDate = DateTime.Today.AddDays(-1);
                    result.EndDate = DateTime.Today;
                    break;
            }

            return result;
        }

        bool IReportService.CanHandle(ReportType reportType)
        {
            // Lets a caller route only DevExpress reports to this service.
            return reportType == ReportType.DevExpress;
        }

        /// <summary>
        /// Copies the report fields into a ReportModel with a nested category model. Both the
        /// report and its Categoria are dereferenced here, so neither may be null.
        /// </summary>
        private static ReportModel ConvertReportToReportModel(Reporte report)
        {
            return new ReportModel
            {
                Id = report.Id,
                Description = report.Descripcion,
                IsSystemReport = report.ReporteDeSistema,
                Name = report.Nombre,
                Category = new ReportCategoryModel
                {
                    Id = report.Categoria.Id,
                    Category = report.Categoria.Categoria
                }
            };
        }
    }
}
