namespace CV.Core.Entities
{
    /// <summary>
    /// Catalogos de medicamentos
    /// </summary>
    public class MedicamentoCatalogo : BaseEntity
    {
        #region [ Properties ]

        /// <summary>
        /// Catalogo
        /// </summary>
        public string Catalogo
        {
            get;
            set;
        }

        #endregion
    } 
}
