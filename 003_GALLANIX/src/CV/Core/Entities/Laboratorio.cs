namespace CV.Core.Entities
{
    public class Laboratorio : BaseEntity
    {
        public string Descripcion { get; set; }

        public string Notas { get; set; }

        //used to update users with the products
        public int Cv3EdlId { get; set; }
    } 
}
