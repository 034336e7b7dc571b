/*
 * The doctor block of a prescription. It holds the separate name parts, a ready full name, the
 * specialty, the cedula profesional and the email, all as strings.
 */
namespace CV.Services.Receta.Models
{
    public class MedicoModel
    {
        public string Nombre { get; set; }
        public string SegundoNombre { get; set; }
        public string Apellido { get; set; }
        public string SegundoApellido { get; set; }
        public string NombreCompleto { get; set; }
        public string Especialidad { get; set; }
        public string CedulaProfesional { get; set; }
        public string Email { get; set; }
    }
}
