/*
 * Pairs a vaccine with its category; both references start null.
 */
namespace CV.Core.Entities
{
    public class VacunaLista : BaseEntity
    {
        public VacunaCategoria Categoria { get; set; }

        public Vacuna Vacuna { get; set; }
    } 
}
