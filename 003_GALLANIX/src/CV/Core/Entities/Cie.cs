/*
 * A disease code entry with its own string id, description, code and category.
 */
namespace CV.Core.Entities {
    public class Cie:BaseEntity {
        public string CieId { get; set; }
        public string Descripcion { get; set; }
        public string Codigo { get; set; }
        public string CategoriaId { get; set; }
    }
}
