/*
 * Runs SQL-backed reports supplied by report providers and saves each result as a CSV file for one
 * user. The constructor asks every provider for its report definition and keeps them in a
 * dictionary keyed by report name; the listing and lookup methods all read that dictionary.
 * RunReport queries the database with the doctor and date-range parameters, converts the first
 * result table to CSV text, raises BeforeOutput so a handler can choose the target path, writes
 * the file, then raises AfterOutput with where it went. The chosen folder is stored as the user's
 * ReportsOutputPath setting and offered as the starting folder next time, with the system temp
 * folder as fallback.
 */
using CV.Core.Entities;
using CV.Data;
using CV.Data.Custom;
using CV.Data.DataProvider;
using CV.Services.Interfaces;
using CV.Services.Models.Reports;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using DynamicReportModel = CV.Services.Models.Reports.Dynamic.ReportModel;

namespace CV.Services.Reports
{
    public class DynamicReportService : IReportService
    {
        /// <summary>
        /// BeforeOutput handlers choose the destination by setting OutputPath on the args;
        /// AfterOutput handlers receive the written file and its folder.
        /// </summary>
        public event EventHandler<BeforeOutputEventArgs> BeforeOutput;
        public event EventHandler<AfterOutputEventArgs> AfterOutput;

        /// <summary>
        /// Keyed by report name, so two providers returning the same name make the constructor
        /// throw when LoadAll adds the second.
        /// </summary>
        readonly Dictionary<string, DynamicReportModel> _dynamicReports;
        readonly IConfigurationUsuarioService _configUsuarioService;
        private readonly IList<Providers.IDynamicReportProvider> _dynamicReportProviders;
        private readonly ICustomConfigurationService _customConfigurationService;
        private readonly int _usuarioId;

        public DynamicReportService(int usuarioId)
        {
            _usuarioId = usuarioId;
            _customConfigurationService = new CustomConfigurationService();
            _configUsuarioService = new ConfigurationUsuarioService();
            _dynamicReportProviders = new List<Providers.IDynamicReportProvider> 
            { 
                new Providers.GestionDiariaDynamicReportProvider() 
            };
            _dynamicReports = LoadAll();
        }

        public IList<ReportCategoryModel> GetCategorias()
        {
            // Yields one category entry per report, so reports sharing a category give repeated
            // entries.
            return _dynamicReports.Select(x => new ReportCategoryModel { Id = x.Value.Category.Id, Category = x.Value.Category.Name }).ToList();
        }

        public IList<ReportModel> GetByCategoriaId(int categoriaId)
        {
            return _dynamicReports.Where(w => w.Value.Category.Id == categoriaId).Select(x => ConvertToReportModel(x.Value)).ToList();
        }

        public ReportModel Get(int reportId)
        {
            return ConvertToReportModel(_dynamicReports.FirstOrDefault(x => x.Value.Id == reportId).Value);
        }

        public void RunReport(RunReportRequest runReportRequest)
        {
            // The order is fixed: query, CSV conversion, BeforeOutput, write, AfterOutput; the
            // query and CSV text are produced even when the handler then cancels.
            DynamicReportModel dynamicReport = GetDynamicReport(runReportRequest.ReportId);

            string script = dynamicReport.SqlStatement;

            // Every report receives these same three parameters; the report's SQL decides which
            // ones it uses.
            List<FbParameter> parameters = new List<FbParameter>
            {
                new FbParameter("@MedicoId", runReportRequest.MedicoId),
                new FbParameter("@StartDate", runReportRequest.StartDate),
                new FbParameter("@EndDate", runReportRequest.EndDate),
            };

            DataSet ds = DataAccessHelper.GetDataSet(script, parameters);
            string seperator = GetSeperator();
            // Only the first result table is exported, and the report's MappingFormat needs one
            // entry per column of it.
            string output = DataTableToCsvHelper.DataTableToCsv(ds.Tables[0], seperator, dynamicReport.MappingFormat);

            BeforeOutputEventArgs beforeOutputEventArgs = new BeforeOutputEventArgs
            {
                FileName = GenerateFileName(dynamicReport.Id),
                InitialDirectory = GetInitialSavePath()
            };

            if (BeforeOutput != null)
                BeforeOutput(this, beforeOutputEventArgs);

            var proposedOutputPath = beforeOutputEventArgs.OutputPath;

            // A null or empty OutputPath, which is also what remains when no handler is attached,
            // ends the run without writing.
            if (string.IsNullOrEmpty(proposedOutputPath))
                return;//Canceled by the user, do nothing

            string outputDirectory;
            // Also stores the chosen folder as the user's output setting when that folder exists.
            var outputFile = GetSavePath(dynamicReport.Id, proposedOutputPath, out outputDirectory);

            // Overwrites any existing file; Encoding.UTF8 puts a byte-order mark at the start.
            File.WriteAllText(outputFile, output, Encoding.UTF8);

            AfterOutputEventArgs afterOutputEventArgs = new AfterOutputEventArgs
            {
                OutputFile = outputFile,
                OutputPath = outputDirectory
            };

            if (AfterOutput != null)
                AfterOutput(this, afterOutputEventArgs);
        }

        public bool CanHandle(ReportType reportType)
        {
            return reportType == ReportType.Dynamic;
        }

        public DynamicReportModel GetDynamicReport(int reportId)
        {
            // Returns null for an unknown id.
            return _dynamicReports.Select(x => x.Value).FirstOrDefault(x => x.Id == reportId);
        }

        public ReportCriteriaModel GetFilterSettings(int reportId)
        {
            ReportCriteriaModel reportCriteriaModel = new ReportCriteriaModel();

            DynamicReportModel report = GetDynamicReport(reportId);

            // An unknown report gives default criteria rather than an error.
            if (report == null)
                return reportCriteriaModel;//Empty configuration

            reportCriteriaModel.PatientsFilterVisible = report.Options.PatientsFilterVisible;
            reportCriteriaModel.OtherFiltersVisible = report.Options.OtherFiltersVisible;
            reportCriteriaModel.PatientsFilterEnabled = report.Options.PatientsFilterEnabled;
            reportCriteriaModel.OtherFiltersEnabled = report.Options.OtherFiltersEnabled;
            reportCriteriaModel.AllPatientsEnabled = report.Options.AllPatientsEnabled;
            reportCriteriaModel.AllPatientsVisible = report.Options.AllPatientsVisible;
            reportCriteriaModel.AllPatientsChecked = report.Options.AllPatientsChecked;
            reportCriteriaModel.SearchText = report.Options.SearchText;
            reportCriteriaModel.StartDate = report.Options.StartDate;
            reportCriteriaModel.EndDate = report.Options.EndDate;

            return reportCriteriaModel;
        }

        /// <summary>
        /// Returns proposedPath unchanged when its folder exists, after saving that folder as the
        /// user's ReportsOutputPath setting; otherwise a newly generated file name is joined to
        /// directoryPath, which is the initial save folder when proposedPath is empty and the
        /// proposed path's folder when it is not.
        /// </summary>
        private string GetSavePath(int reportId, string proposedPath, out string directoryPath)
        {
            directoryPath = GetInitialSavePath();

            if (!string.IsNullOrEmpty(proposedPath))
            {
                directoryPath = Path.GetDirectoryName(proposedPath);

                if (Directory.Exists(directoryPath))
                {
                    ConfigUsuario configUsuario = _configUsuarioService.Get(_usuarioId, ConfigUsuarioCategoria.ReportsOutputPath);

                    // With no stored setting yet, a new one is created for this user and category.
                    if (configUsuario == null)
                        configUsuario = new ConfigUsuario
                        {
                            CategoriaId = ConfigUsuarioCategoria.ReportsOutputPath,
                            UsuarioId = _usuarioId
                        };

                    configUsuario.Valor = directoryPath;
                    _configUsuarioService.Save(configUsuario);

                    return proposedPath;
                }
            }

            var fileName = GenerateFileName(reportId);

            return Path.Combine(directoryPath, fileName);
        }

        /// <summary>
        /// Uses the stored folder only when it is non-empty and still exists on disk; otherwise the
        /// system temp folder.
        /// </summary>
        private string GetInitialSavePath()
        {
            string savePath = string.Empty;

            ConfigUsuario configUsuario = _configUsuarioService.Get(_usuarioId, ConfigUsuarioCategoria.ReportsOutputPath);

            if (configUsuario != null)
                savePath = configUsuario.Valor;

            if (string.IsNullOrEmpty(savePath) || !Directory.Exists(savePath))
                return GetTempDirectory();

            return savePath;
        }

        private static ReportModel ConvertToReportModel(CV.Services.Models.Reports.Dynamic.ReportModel report)
        {
            return new ReportModel
            {
                Id = report.Id,
                Name = report.Name,
                Description = report.Description
            };
        }

        private Dictionary<string, DynamicReportModel> LoadAll()
        {
            Dictionary<string, DynamicReportModel> dic = new Dictionary<string, DynamicReportModel>();

            foreach (var p in _dynamicReportProviders)
            {
                // Each provider is asked once, at construction; definitions are not reloaded
                // later.
                var f = p.Get();

                dic.Add(f.Name, f);
            }

            return dic;
        }

        private string GenerateFileName(int reportId)
        {
            // Spaces are removed and a new GUID appended, so "Reporte de Gestión Diaria" becomes
            // "ReportedeGestiónDiaria_<guid>.csv", and each call gives a different name.
            string csvFileName = Get(reportId).Name.Replace(" ", "");
            csvFileName = string.Format("{0}_{1}.csv", csvFileName, Guid.NewGuid().ToString());
            return csvFileName;
        }

        private static string GetTempDirectory()
        {
            return Path.GetTempPath();
        }

        /// <summary>
        /// Precedence: a non-empty LISTSEPARATOR custom setting, then the current culture's list
        /// separator, and "," only if reading the setting throws.
        /// </summary>
        private string GetSeperator()
        {
            string defaultSeperator = @",";

            try
            {
                var os = _customConfigurationService.Get("LISTSEPARATOR", string.Empty);

                if (!string.IsNullOrEmpty(os))
                    defaultSeperator = os;
                else
                    defaultSeperator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            }
            catch { }

            return defaultSeperator;
        }


    }
}
