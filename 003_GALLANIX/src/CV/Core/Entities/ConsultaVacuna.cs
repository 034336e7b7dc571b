namespace CV.Core.Entities {
    /// <summary>
    /// Vacunas usadas en la consulta
    /// </summary>
    public class ConsultaVacuna : BaseEntity {
        public int ConsultaId { get; set; }
        public Vacuna Vacuna { get; set; }
        public string Notas { get; set; }
        public ConsultaVacuna() {
            this.Vacuna=new Vacuna();
        }
    }
}
