/*
 * Links a laboratory study to a consultation, with notes. The constructor supplies an empty
 * Laboratorio so its fields can be set directly.
 */
namespace CV.Core.Entities {
    /// <summary>
    /// Laboratorio Aplicado a la consulta
    /// </summary>
    public class ConsultaLaboratorio : BaseEntity {
        public int ConsultaId { get; set; }
        public Laboratorio Laboratorio { get; set; }
        public string Notas { get; set; }

        public ConsultaLaboratorio() {
            this.Laboratorio=new Laboratorio();
        }
    }
}
