/*
 * Plain data record of a medical leave with no checks: nothing here keeps FechaFinal on or after
 * FechaInicial.
 */
using System;

namespace CV.Core.Entities
{
    /// <summary>
    /// Incapacidad medica de un paciente
    /// </summary>
    public class Incapacidad : BaseEntity
    {
        public int PacienteId { get; set; }
        public int MedicoId { get; set; }
        public string Folio { get; set; }
        public DateTime FechaInicial { get; set; }
        public DateTime FechaFinal { get; set; }
        public string Notas { get; set; }
    }
}
