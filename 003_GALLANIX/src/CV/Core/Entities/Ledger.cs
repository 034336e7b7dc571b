using System;
using System.Collections.Generic;

namespace CV.Core.Entities
{
    /// <summary>
    /// Cargos
    /// </summary>
    public class Ledger : BaseEntity
    {
        public Ledger()
        {
            CargoLineas = new List<CargoLinea>();
        }

        /// <summary>
        /// Paciente
        /// </summary>
        public int PacienteId { get; set; }

        /// <summary>
        /// Consulta
        /// </summary>
        public int ConsultaId { get; set; }

        /// <summary>
        /// Tipo de cargo (LK_CARGO_TIPO); el concepto va en sus lineas de cargo
        /// </summary>
        public int ConceptoId { get; set; }

        /// <summary>
        /// Forma de pago
        /// Efectivo, Tarjeta, Cheques, etc
        /// </summary>
        public int FormaPagoId { get; set; }

        /// <summary>
        /// Fecha
        /// Fecha de cuando se aplico el cargo
        /// </summary>
        public DateTime Fecha { get; set; }

        /// <summary>
        /// Abono (Credito)
        /// </summary>
        public decimal Credito { get; set; }

        /// <summary>
        /// Cargo (Debito)
        /// </summary>
        public decimal Debito { get; set; }

        /// <summary>
        /// Observaciones
        /// </summary>
        public string Observaciones { get; set; }

        /// <summary>
        /// Lineas de cargo
        /// Estas lineas no se guardan en la BD
        /// </summary>
        public List<CargoLinea> CargoLineas { get; set; }

        public int OldCargoId { get; set; }
    }
}
