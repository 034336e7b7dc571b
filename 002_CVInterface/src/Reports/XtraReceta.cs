using DevExpress.XtraReports.UI;

namespace CV.Interface.Reports
{
    /// <summary>
    /// Receta médica (diseño incluido en el sistema): los datos del consultorio y del médico, el
    /// folio y la fecha, el paciente, sus medidas, el diagnóstico y la terapéutica. Se enlaza a un
    /// RecetaModel (RecetaReport y RecetaReportDesigner); el diseño que el médico guarda con el
    /// diseñador de la receta reemplaza este al cargarse.
    /// </summary>
    public partial class XtraReceta : XtraReport
    {
        public XtraReceta()
        {
            InitializeComponent();

            DisplayName = "Receta Médica";
        }
    }
}
