/*
 * Per-user setting categories numbered 1 to 5; each later name is an alias of one of those values.
 */
namespace CV.Core.Entities
{
    public enum ConfigUsuarioCategoria
    {
        RecetaCustomPath = 1,
        AutogenerateExpedienteNo = 2,
        AgendaViewAppointmentsAllMedicos = 3,
        DynamicReportDefaultSavePath = 4,
        RecetaType = 5,

        // Nombres con que las pantallas piden las mismas categorias
        Receta = RecetaCustomPath,
        AutomaticExpediente = AutogenerateExpedienteNo,
        AgendaAbierto = AgendaViewAppointmentsAllMedicos,
        ReportsOutputPath = DynamicReportDefaultSavePath,
        DesignerReceta = RecetaType,
        /// <summary>
        /// Programas also equals 2, the same category as AutogenerateExpedienteNo and
        /// AutomaticExpediente.
        /// </summary>
        Programas = AutogenerateExpedienteNo
    }

}
