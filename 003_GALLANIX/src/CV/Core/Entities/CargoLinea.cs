/*
 * One numbered line of a Cargo, linked by CargoId. IvaAmount and Total are stored values and are
 * not computed here from BaseAmount and IvaPercent.
 */
namespace CV.Core.Entities {
    public class CargoLinea : BaseEntity {
        public int CargoId { get; set; }
        public int NoLinea { get; set; }
        public int ConceptoId { get; set; }
        public decimal BaseAmount { get; set; }
        public decimal IvaPercent { get; set; }
        public decimal IvaAmount { get; set; }
        public decimal Total { get; set; }
        public int LedgerId { get; set; }
    }
}
