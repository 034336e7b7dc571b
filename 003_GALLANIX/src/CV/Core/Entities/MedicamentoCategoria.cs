namespace CV.Core.Entities
{
    /// <summary>
    /// Categoria para medicamentos
    /// </summary>
    public class MedicamentoCategoria : BaseEntity
    {
        #region [ Properties ]

        /// <summary>
        /// Category name
        /// </summary>
        public string Categoria { get; set; }

        //used to update users with the products
        public int Cv3MedicamentoCatId { get; set; }

        #endregion
    } 
}
