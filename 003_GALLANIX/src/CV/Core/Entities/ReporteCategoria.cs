namespace CV.Core.Entities
{
    public class ReporteCategoria : BaseEntity
    {
        /// <summary>
        /// Category name
        /// </summary>
        public string Categoria { get; set; }
    } 
}
