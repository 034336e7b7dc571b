/*
 * Property bag with no logic that extends Usuario the way Medico does. It has the same name,
 * address and phone fields, but no professional fields and no NombreApellidos.
 */
namespace CV.Core.Entities
{
    /// <summary>
    /// Recepcionista (asistente). Un usuario; Id es el USUARIOID y RecepcionistaId el RECEPCIONISTAID
    /// </summary>
    public class Recepcionista : Usuario
    {
        public int RecepcionistaId { get; set; }
        public string RecepcionistaNo { get; set; }
        public string Nombre { get; set; }
        public string SegundoNombre { get; set; }
        public string Apellido { get; set; }
        public string SegundoApellido { get; set; }
        public string Direccion { get; set; }
        public string Ciudad { get; set; }
        public string Colonia { get; set; }
        public string Delegacion { get; set; }
        public string Estado { get; set; }
        public string CodigoPostal { get; set; }
        public string TelefonoDomicilio { get; set; }
        public string TelefonoOficina { get; set; }
        public string TelefonoMovil { get; set; }
        public string TelefonoExtra { get; set; }
        public string Email { get; set; }
        public string Extra1 { get; set; }
        public string Extra2 { get; set; }
        public string Extra3 { get; set; }
        public string Notas { get; set; }
        /// <summary>
        /// Raw image bytes, unlike Consultorio.Logo, which is an Image object; null until set,
        /// since nothing here initializes it.
        /// </summary>
        public byte[] Fotografia { get; set; }
        /// <summary>
        /// Plain int, so an unset value reads as 0 rather than null.
        /// </summary>
        public int ConsultorioId { get; set; }
    }
}
