/*
 * Holds one transaction row for a patient: ids, patient name, date as text, concept, and separate
 * credit and debit amounts.
 */
namespace CV.Interface.Services.Models
{
    public class TransaccionesPorDiaModel
    {
        public int PacienteId { get; set; }

        public string ExpedienteNo { get; set; }

        public string Paciente { get; set; }

        public string Fecha { get; set; }

        public string Concepto { get; set; }

        public decimal Credito { get; set; }

        public decimal Debito { get; set; }
    }
}
