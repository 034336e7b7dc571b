/*
 * Numbers the application modules used for access control, then adds second names that map to the
 * same numbers, so either spelling selects the same module.
 */
namespace CV.Core.Enums
{
    public class AccessControlModule
    {
        public enum AccessControlModulesEnum
        {
            /// <summary>
            /// Starting at 1 makes the following members count up: Expedientes is 4, Consulta is 10
            /// and ConsultaEnfermedades is 25. No member has 0, so a default value matches none of
            /// them.
            /// </summary>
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
            ConsultaEnfermedades,

            // Nombres con que las pantallas piden los mismos modulos
            Expediente = Expedientes,
            /// <summary>
            /// Each alias takes the number of its target, so Expediente equals Expedientes (4) and
            /// comparisons between them are true. ToString on such a value may return either name.
            /// Inserting a member above would renumber everything after it, including the aliases.
            /// </summary>
            CrearExpediente = CrearExpedientes,
            Consultorio = Consultorios,
            Expediente_Alergias = ExpedienteAlergias,
            Expediente_Antecedentes = ExpedienteAntecedentesPersonales,
            Expediente_ExploracionFisica = ExpedienteExploracionFisica,
            Expediente_InformacionPersonal = ExpedienteInformacionPersonal,
            Expediente_Interrogatorio = ExpedienteInterrogatorio,
            Expediente_Consultas = Consulta,
            Expediente_EliminarPaciente = EliminarExpendiente,
            Expediente_Incapacidad = Incapacidad,
            Expediente_LifeStyle = LifeStyle,
            Expediente_Documentos = ExpedienteDocumentos,
            Expediente_EstadoDeCuenta = ExpedienteEstadoDeCuenta,
            ConsultasCargosPorConsulta = ConsultaCargos,
            ConsultasLaboratorio = ConsultaEstudiosDeLaboratorio,
            ConsultasExploracion = ConsultaExploracion,
            ConsultasImagenes = ConsultaImagenes,
            ConsultasInterrogatorio = ConsultaInterrogatorio,
            ConsultasVacunas = ConsultaVacunas,
            CsultasParametros = ConsultaParametros,
            ConsultasDeteccion = ConsultaEvaluacion,
            ConsultasEnfermedades = ConsultaEnfermedades
        }
    }
}
