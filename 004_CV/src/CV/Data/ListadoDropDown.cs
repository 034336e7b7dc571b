/*
 * Id and description pair for drop-down lists; the description-only constructor leaves Id at 0.
 */
namespace CV.Data
{
    public class ListadoDropDown
    {
        public int Id { get; set; }
        public string Descripcion { get; set; }

        public ListadoDropDown(int id, string descripcion)
        {
            this.Id = id;
            this.Descripcion = descripcion;
        }

        public ListadoDropDown(string descripcion)
        {
            this.Descripcion = descripcion;
        }
    }
}
