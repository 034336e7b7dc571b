/*
 * A charge concept: base entity fields plus a description.
 */
namespace CV.Core.Entities {
    public class CargoConcepto : BaseEntity {
        public string Descripcion { get; set; }
    }
}
