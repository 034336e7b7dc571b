namespace CV.Core.Entities
{
    public class Modulo : BaseEntity
    {
        /// <summary>
        /// Module name
        /// </summary>
        public string Nombre { get; set; }
        
        /// <summary>
        /// Module description
        /// </summary>
        public string Descripcion { get; set; }
        
        /// <summary>
        /// Column display order
        /// </summary>
        public int OrdernarPor { get; set; }
    } 
}
