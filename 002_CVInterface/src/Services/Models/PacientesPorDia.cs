/*
 * Holds a patient count for one day; the consultations chart plots Day against Count.
 */
using System;

namespace CV.Interface.Services.Models
{
    public class PacientesPorDia
    {
        public DateTime Day { get; set; }

        public int Count { get; set; }
    }
}
