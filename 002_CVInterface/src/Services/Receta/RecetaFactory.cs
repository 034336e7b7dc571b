/*
 * Opens a prescription for a consulta and user, choosing between the built-in report preview and
 * an HTML editor form. The choice comes from the user's DesignerReceta setting. The setting is
 * read on every Create call, so a change applies to the next prescription opened.
 */
using CV.Core.Entities;
using CV.Core.Enums;
using CV.Interface.Receta;
using CV.Interface.Reports;
using CV.Services;
using CV.Services.Receta;
using CV.Services.Reports;
using CV.Services.Receta.Models;
using System.IO;
using DevExpress.XtraReports.UI;

namespace CV.Interface.Services.Receta
{
    public class RecetaFactory
    {
        private readonly Consulta _consulta;

        private readonly Usuario _usuario;

        private readonly ConfigurationUsuarioService _configurationUsuarioService;

        public RecetaFactory(Consulta consulta, Usuario usuario)
        {
            _consulta = consulta;
            _usuario = usuario;
            _configurationUsuarioService = new ConfigurationUsuarioService();
        }

        public void Create(string terapeutica)
        {
            var recetaType = RecetaTypeEnum.Native;
            var recetaUsuarioConfig = _configurationUsuarioService.Get(_usuario.Id, ConfigUsuarioCategoria.DesignerReceta);
            if (recetaUsuarioConfig != null && !string.IsNullOrWhiteSpace(recetaUsuarioConfig.Valor))
            {
                // The stored value must equal the enum name in capitals, "HTML". A missing or
                // blank setting, or any other value (lowercase html included), keeps the Native
                // path.
                if (recetaUsuarioConfig.Valor == RecetaTypeEnum.Html.ToString().ToUpper())
                    recetaType = RecetaTypeEnum.Html;
            }

            if (recetaType == RecetaTypeEnum.Native)
            {
                var reporter = new RecetaReport(_usuario, _consulta);
                var rpt = reporter.Create(terapeutica);
                // ShowPreviewDialog opens the report as a dialog. The HTML branch instead calls
                // Show, which returns without waiting for the form to close.
                rpt.ShowPreviewDialog();
            }
            else
            {
                FrmRecetaEditor recetaForm = new FrmRecetaEditor(_consulta,_usuario,terapeutica);
                recetaForm.Show();
            }
        }
    }
}
