/*
 * A charge to a patient for a consultation, with payment method, paid marker, dates and line
 * items. CargoLineas is not initialized, so it stays null until assigned.
 */
using System;
using System.Collections.Generic;
using CV.Core.Entities;

namespace CV.Core.Entities {
    public class Cargo : BaseEntity {
        public int PacienteId { get; set; }
        public int ConsultaId { get; set; }
        public int CargoTipoId { get; set; }
        public int FormaPagoId { get; set; }
        public DateTime FechaDeCargo { get; set; }
        public int Pagado { get; set; }
        public DateTime FechaDeCobro { get; set; }
        public string Observaciones { get; set; }
        public int NeedsMove { get; set; }
        public int IsMoved { get; set; }
        public List<CargoLinea> CargoLineas { get; set; }
    }
}
