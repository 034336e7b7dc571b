/*
 * Plain property bag for a consultorio's contact and fiscal data, with no logic or checks;
 * System.Drawing is imported only because Logo is held as an Image object.
 */
using System.Drawing;

namespace CV.Core.Entities
{
    /// <summary>
    /// Consultorio
    /// </summary>
    public class Consultorio : BaseEntity
    {
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public string Direccion1 { get; set; }
        public string Direccion2 { get; set; }
        public string Colonia { get; set; }
        public string Delegacion { get; set; }
        public string Ciudad { get; set; }
        public string Estado { get; set; }
        public string CodigoPostal { get; set; }
        public string Telefono1 { get; set; }
        public string Telefono2 { get; set; }
        public string Telefono3 { get; set; }
        public string Telefono4 { get; set; }
        public string Rfc { get; set; }
        /// <summary>
        /// Held as an Image object rather than as bytes, unlike Recepcionista.Fotografia, which is
        /// a byte array.
        /// </summary>
        public Image Logo { get; set; }
        public string Observaciones { get; set; }
        public string Website { get; set; }
        public string Email { get; set; }
    }
}
