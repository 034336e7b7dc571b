/*
 * A charge category: base entity fields plus a description.
 */
namespace CV.Core.Entities {
    public class CargoCategoria : BaseEntity {
        public string Descripcion { get; set; }
    }
}
