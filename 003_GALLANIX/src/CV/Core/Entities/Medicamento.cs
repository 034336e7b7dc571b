namespace CV.Core.Entities
{
    /// <summary>
    /// Lista de medicamentos (recetas maestras)
    /// </summary>
    public class Medicamento : BaseEntity
    {
        #region [ Properties ]

        /// <summary>
        /// Nombre del medicamento
        /// </summary>
        public string MedicamentoNombre { get; set; }

        /// <summary>
        /// Presentacion del medicamento
        /// </summary>
        public string Presentacion { get; set; }
        
        /// <summary>
        /// Dosis Recomendada
        /// </summary>
        public string DosisRecomendada { get; set; }


        public string NombreComercial { get; set; }

        //used to update users with the products
        public int Cv3MedicamentoId { get; set; }

        #endregion
    } 
}
