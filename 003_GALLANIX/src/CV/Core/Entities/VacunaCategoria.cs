namespace CV.Core.Entities
{
    public class VacunaCategoria : BaseEntity
    {
        public string Categoria { get; set; }

        //used to update users with the products
        public int Cv3VacunaCatId { get; set; }
    } 
}
