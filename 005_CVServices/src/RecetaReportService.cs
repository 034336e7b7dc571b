/*
 * Keeps one prescription report design per user as a Report row identified by the user id, entity
 * type "USUARIO" and report id 999, all read and written through ReportService. Every method first
 * looks that row up with the same three keys, so Get, Remove, Save, Export and Import always act
 * on the same record. The design is stored as text and moved to and from files as UTF-8.
 */
using System;
using System.IO;
using System.Text;
using CV.Core.Entities;

namespace CV.Services
{
    /// <summary>
    /// Custom treatment for Receta, since we are using
    /// a special ReporteId which could collide with other reports
    /// we just treat it as apart.
    ///
    /// This could be improved, but its ok for now.
    /// </summary>
    public class RecetaReportService
    {
        private const string EntityType = "USUARIO";
        private const int ReporteIdForReceta = 999;
        private readonly ReportService _reportService;

        public RecetaReportService()
        {
            _reportService = new ReportService();
        }

        #region Get

        /// <summary>
        /// Returns the Report Design.
        /// </summary>
        /// <param name="usuarioId"></param>
        /// <returns></returns>
        public string Get(int usuarioId)
        {
            var data = _reportService.Get(usuarioId, ReporteIdForReceta, EntityType);
            // A missing row is returned as an empty string rather than null, so callers cannot
            // tell a missing row from an empty design.
            return data == null ? string.Empty : data.Design;
        }

        #endregion

        #region Remove

        public void Remove(int usuarioId)
        {
            var report = _reportService.Get(usuarioId, ReporteIdForReceta, EntityType);

            if (report == null)
            {
                return;
            }

            _reportService.Remove(report);
        }

        #endregion

        #region Export

        public void Export(int usuarioId, string fullPath)
        {
            #region Fix Directory

            // GetDirectoryName gives an empty result for a bare file name such as "receta.txt" and
            // null for a root path, and both are rejected before any lookup.
            var directory = Path.GetDirectoryName(fullPath);

            #region Check if directory is not null or empty

            if (string.IsNullOrEmpty(directory))
            {
                throw new Exception(string.Format("El directorio '{0}' no existe.", directory));
            }

            #endregion

            #region Check if directory exists.

            if (!Directory.Exists(directory))
            {
                throw new DirectoryNotFoundException();
            }

            #endregion

            #endregion

            #region If there is no custom design, yell.

            var report = _reportService.Get(usuarioId, ReporteIdForReceta, EntityType);
            
            // A row whose design is blank or only whitespace counts as no design, so nothing is
            // written and the target file is left untouched.
            if (report == null || string.IsNullOrWhiteSpace(report.Design))
            {
                throw new Exception("No existe ningun diseño personalizado de la Receta que pueda ser exportado.");
            }

            #endregion

            string huntText = report.Design;

            // WriteAllText replaces any existing file at fullPath.
            File.WriteAllText(fullPath, huntText, Encoding.UTF8);
        }

        #endregion

        #region Import

        public void Import(int usuarioId, string fullPath)
        {
            #region Check if file exists

            // A missing file raises DirectoryNotFoundException, so callers catching that type
            // handle both Export's missing folder and Import's missing file.
            if (!File.Exists(fullPath))
            {
                throw new DirectoryNotFoundException();
            }

            #endregion

            var report = _reportService.Get(usuarioId, ReporteIdForReceta, EntityType);

            // With no stored row, a new Report is built with the same three keys that Get searches
            // by, so the design saved here is found again later; an existing row keeps its other
            // fields and only its Design is replaced.
            if (report == null)
            {
                report = new Report
                {
                    EntityId = usuarioId,
                    EntityType = EntityType,
                    ReporteId = ReporteIdForReceta
                };
            }

            report.Design = File.ReadAllText(fullPath, Encoding.UTF8);

            _reportService.Save(report);
        }

        #endregion


        #region Save

        public void Save(int usuarioId, string design)
        {
            var report = _reportService.Get(usuarioId, ReporteIdForReceta, EntityType);

            if (report == null)
            {
                report = new Report
                {
                    EntityId = usuarioId,
                    EntityType = EntityType,
                    ReporteId = ReporteIdForReceta
                };
            }

            report.Design = design;

            _reportService.Save(report);
        }

        #endregion
    }
}
