namespace CV.Core.Entities {
    /// <summary>
    /// Medicamento usado durante la consulta
    /// </summary>
    public class ConsultaMedicamento : BaseEntity {
        public int ConsultaId { get; set; }
        public Medicamento Medicamento { get; set; }
        /// <summary>
        /// Observaciones sobre la dosis del medicamento
        /// </summary>
        public string Dosis { get; set; }
        public string Observaciones { get; set; }
        public ConsultaMedicamento() {
            this.Medicamento=new Medicamento();
        }
    }
}
