/*
 * A payment method entry: base entity fields plus a description.
 */
namespace CV.Core.Entities {
    public class FormaDePago : BaseEntity {
        public string Descripcion { get; set; }
    }
}
