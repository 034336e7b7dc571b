/*
 * The patient block of a prescription. Every field, including age and birth date, is a string
 * ready for display, and the birth date is empty when it cannot be rendered.
 */
namespace CV.Services.Receta.Models
{
    public class PacienteModel
    {
        public string Titulo { get; set; }
        public string Nombre { get; set; }
        public string SegundoNombre { get; set; }
        public string ApellidoPaterno { get; set; }
        public string ApellidoMaterno { get; set; }
        public string NombreCompleto { get; set; }
        public string Edad { get; set; }
        public string Sexo { get; set; }
        public string FechaDeNacimiento { get; set; }
    }
}
