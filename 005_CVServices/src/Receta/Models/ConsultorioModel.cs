/*
 * The clinic header of a prescription: logo image, name, description, address parts and up to
 * three phone numbers.
 */
namespace CV.Services.Receta.Models
{
    public class ConsultorioModel
    {
        public System.Drawing.Image Logo { get; set; }

        /// <summary>
        /// DisplayName makes tools that honor it show Empresa as "Nombre" and EmpresaExtra as
        /// "Descripcion".
        /// </summary>
        [System.ComponentModel.DisplayName("Nombre")]
        public string Empresa { get; set; }

        [System.ComponentModel.DisplayName("Descripcion")]
        public string EmpresaExtra { get; set; }

        public string Direccion { get; set; }
        public string Colonia { get; set; }
        public string Ciudad { get; set; }
        public string Estado { get; set; }
        public string CodigoPostal { get; set; }
        public string Telefono1 { get; set; }
        public string Telefono2 { get; set; }
        public string Telefono3 { get; set; }
    }
}
