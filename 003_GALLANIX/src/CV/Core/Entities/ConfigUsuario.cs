/*
 * A per-user setting: user id, category enum and string value.
 */
namespace CV.Core.Entities {
    public class ConfigUsuario : BaseEntity {
        public int UsuarioId { get; set; }
        public ConfigUsuarioCategoria CategoriaId { get; set; }
        public string Valor { get; set; }
    }
}
