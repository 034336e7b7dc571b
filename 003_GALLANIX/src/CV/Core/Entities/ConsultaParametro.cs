/*
 * Stores a parameter's value as text for one consultation. OParametro starts as an empty
 * Parametro.
 */
namespace CV.Core.Entities {
    public class ConsultaParametro : BaseEntity {
        public int ConsultaId { get; set; }
        public Parametro OParametro { get; set; }
        public string ParametroValue { get; set; }
        #region Constructor(s)
        public ConsultaParametro() {
            OParametro = new Parametro();
        }
        #endregion

    }
}
