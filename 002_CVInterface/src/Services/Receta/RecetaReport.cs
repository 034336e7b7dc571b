/*
 * Builds the native prescription report. RecetaService supplies the data model, and
 * RecetaReportService supplies the user's saved layout, which replaces the built-in XtraReceta
 * layout when present.
 */
using CV.Core.Entities;
using CV.Interface.Reports;
using CV.Services;
using CV.Services.Reports;
using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using CV.Services.Receta;
using CV.Services.Receta.Models;
using System.IO;

namespace CV.Interface.Services.Receta
{
    public class RecetaReport
    {
        private readonly Usuario _usuario;

        private readonly Consulta _consulta;

        private readonly RecetaReportService _recetaReportService;

        public RecetaReport(Usuario usuario, Consulta consulta)
        {
            _usuario = usuario;
            _consulta = consulta;
            _recetaReportService = new RecetaReportService();
        }

        public XtraReport Create(string terapeutica)
        {
            IRecetaService recetaService = new RecetaService();
            RecetaModel data = recetaService.Get(_consulta, _usuario, terapeutica);
            var reportTemplate = _recetaReportService.Get(_usuario.Id);

            Stream report = Utilities.GenerateStreamFromString(reportTemplate);
            XtraReport rpt = new XtraReceta();
            // The single model is wrapped in a list so the report binds to exactly one record.
            rpt.DataSource = new List<RecetaModel>() { data };

            // A blank template keeps the XtraReceta design. The stream is built earlier in every
            // case but is only read here.
            if (!string.IsNullOrWhiteSpace(reportTemplate))
                rpt.LoadLayoutFromXml(report, false);

            return rpt;
        }
    }
}
