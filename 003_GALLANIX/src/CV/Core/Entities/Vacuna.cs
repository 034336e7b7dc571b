namespace CV.Core.Entities
{
    public class Vacuna : BaseEntity
    {
        public string Descripcion { get; set; }

        public string Notas { get; set; }

        //used to update users with the products
        public int Cv3VacunaId { get; set; }
    } 
}
