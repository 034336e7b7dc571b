namespace CV.Core.Entities
{
    public class Reporte : BaseEntity
    {
        /// <summary>
        /// Category
        /// </summary>
        public ReporteCategoria Categoria { get; set; }

        /// <summary>
        /// Reporte name
        /// </summary>
        public string Nombre { get; set; }

        /// <summary>
        /// Reporte description
        /// </summary>
        public string Descripcion { get; set; }

        /// <summary>
        /// If true is a system report, otherwise it is a custom report
        /// </summary>
        public bool ReporteDeSistema { get; set; }
    } 
}
