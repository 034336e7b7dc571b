namespace GALLANIX.Core.Enums
{
    public class AccessControlModule
    {
        public enum AccessControlModulesEnum
        {
            Agenda = 1,
            Consultorios,
            CrearExpedientes,
            Expedientes,
            ExpedienteAlergias,
            ExpedienteAntecedentesPersonales,
            ExpedienteExploracionFisica,
            ExpedienteInformacionPersonal,
            ExpedienteInterrogatorio,
            Consulta,
            ConsultaCargos,
            ConsultaEstudiosDeLaboratorio,
            ConsultaExploracion,
            ConsultaImagenes,
            ConsultaInterrogatorio,
            ConsultaVacunas,
            ConsultaParametros,
            EliminarExpendiente,
            ConsultaEvaluacion,
            Reportes,
            Incapacidad,
            LifeStyle,
            ExpedienteDocumentos,
            ExpedienteEstadoDeCuenta,
            ConsultaEnfermedades
        }
    }
}
