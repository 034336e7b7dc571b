namespace CV.Core.Entities
{
    public class LaboratorioCategoria : BaseEntity
    {
        public string Categoria { get; set; }

        //used to update users with the products
        public int Cv3EdlCatId { get; set; }
    } 
}
