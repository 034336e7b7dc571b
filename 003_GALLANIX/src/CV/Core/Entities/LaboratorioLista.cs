/*
 * Pairs a laboratory with its category; both references start null.
 */
namespace CV.Core.Entities
{
    public class LaboratorioLista : BaseEntity
    {
        public LaboratorioCategoria Categoria { get; set; }

        public Laboratorio Laboratorio { get; set; }
    } 
}
