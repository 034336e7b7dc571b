namespace CV.Core.Entities
{
    public enum ConfigUsuarioCategoria
    {
        RecetaCustomPath = 1,
        AutogenerateExpedienteNo = 2,
        AgendaViewAppointmentsAllMedicos = 3,
        DynamicReportDefaultSavePath = 4,
        RecetaType = 5
    }

}
