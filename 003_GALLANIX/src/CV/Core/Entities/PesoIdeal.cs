/*
 * A weight range, Minimo to Maximo, for a given height, gender and size label.
 */
namespace CV.Core.Entities {
    public class PesoIdeal:BaseEntity {
        public decimal Altura { get; set; }
        public string Genero { get; set; }
        public string Talla { get; set; }
        public decimal Minimo { get; set; }
        public decimal Maximo { get; set; }
    }
}
