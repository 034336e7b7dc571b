namespace CV.Core.Entities
{
    /// <summary>
    /// Mapeo entre:
    ///     Catalogo
    ///         Categoria
    ///             Medicamento
    /// </summary>
    public class MedicamentoLista : BaseEntity
    {
        #region [ Properties ]

        /// <summary>
        /// Catalogo del medicamento
        /// </summary>
        public MedicamentoCatalogo Catalogo { get; set; }

        /// <summary>
        /// Categoria del medicamento
        /// </summary>
        public MedicamentoCategoria Categoria { get; set; }

        /// <summary>
        /// Medicamento
        /// </summary>
        public Medicamento Medicamento { get; set; }
        #endregion

        #region [ Constructors ]

        public MedicamentoLista()
        {
            Medicamento = new Medicamento();
            Categoria = new MedicamentoCategoria();
            Catalogo = new MedicamentoCatalogo();
        }

        #endregion
    } 
}
