/*
 * Builds an XtraReceta bound to one consultation's Receta data, and replaces its built-in design
 * with the user's saved XML layout when one exists.
 */
using CV.Core.Entities;
using CV.Interface.Reports;
using CV.Services;
using CV.Services.Receta;
using CV.Services.Receta.Models;
using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using CV.Services.Reports;

namespace CV.Interface.Receta
{
    public class RecetaReportDesigner
    {
        private readonly RecetaReportService _recetaReportService;

        public RecetaReportDesigner()
        {
            _recetaReportService = new RecetaReportService();
        }

        public XtraReport Create(Usuario usuario, Consulta consulta, string terapeutica)
        {
            IRecetaService recetaService = new RecetaService();

            var data = recetaService.Get(consulta, usuario, terapeutica);

            // Layouts are looked up by user id, so each user can keep a different design.
            var layout = _recetaReportService.Get(usuario.Id);

            var stream = Utilities.GenerateStreamFromString(layout);

            // The single model is wrapped in a list so the report has a collection to bind to.
            XtraReport report = new XtraReceta
            {
                DataSource = new List<RecetaModel> { data }
            };

            // A blank layout keeps XtraReceta's built-in design.
            if (!string.IsNullOrWhiteSpace(layout))
            {
                report.LoadLayoutFromXml(stream, false);
            }

            return report;
        }
    }
}
