/*
 * A code category, linked to its parent through the string ParentCategoriaId.
 */
namespace CV.Core.Entities {
    public class CieCategoria : BaseEntity {
        public string CategoriaId { get; set; }
        public string Categoria { get; set; }
        public string ParentCategoriaId { get; set; }
    }
}
