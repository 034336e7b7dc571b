/*
 * The root data object for rendering a prescription: date, folio, and the doctor, clinic, patient
 * and consultation sections. The constructor creates empty sections so that none starts as null.
 */
namespace CV.Services.Receta.Models
{
    public class RecetaModel
    {
        public RecetaModel()
        {
            Medico = new MedicoModel();
            Consultorio = new ConsultorioModel();
            Paciente = new PacienteModel();
            Consulta = new ConsultaModel();
        }

        public string Fecha { get; set; }
        public string Folio { get; set; }
        public MedicoModel Medico { get; set; }
        public ConsultorioModel Consultorio { get; set; }
        public PacienteModel Paciente { get; set; }
        public ConsultaModel Consulta { get; set; }
    }
}
