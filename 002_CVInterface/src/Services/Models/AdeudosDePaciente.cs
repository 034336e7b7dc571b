/*
 * Holds one outstanding charge of a patient: record number, patient, category, description, the
 * date as text, and the amount.
 */
namespace CV.Interface.Services.Models
{
    public class AdeudosDePaciente
    {
        public string ExpedienteNo { get; set; }

        public string Paciente { get; set; }

        public string Categoria { get; set; }

        public string Descripcion { get; set; }

        public string Fecha { get; set; }

        public decimal Amount { get; set; }
    }
}
