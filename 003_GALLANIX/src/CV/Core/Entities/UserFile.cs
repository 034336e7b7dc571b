/*
 * A file attached to a patient and consultation, with its stored name, extension, original name
 * and notes.
 */
namespace CV.Core.Entities {
    public class UserFile:BaseEntity {
        public int PacienteId { get; set; }
        public int ConsultaId { get; set; }
        public string Nombre { get; set; }
        public string Archivo { get; set; }
        public string Extension { get; set; }
        public string NombreOriginal { get; set; }
        public string Notas { get; set; }
    }
}
