/*
 * The consultation section of a prescription. RecetaService fills every value as display text,
 * including the nested background, medication and measurement sections.
 */
namespace CV.Services.Receta.Models
{
    public class ConsultaModel
    {
        public string Fecha { get; set; }
        public string Terapeutica { get; set; }
        public string MotivoDeConsulta { get; set; }
        public string Sintomas { get; set; }
        public string EstudiosSolicitados { get; set; }
        public string Diagnostico { get; set; }
        public string Tratamiento { get; set; }
        public string EstudiosResultados { get; set; }
        public AntecedentesModel Antecedentes { get; set; }

        /// <summary>
        /// Browsable(false) keeps the medication sequence out of property grids and designer-driven
        /// field lists.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public System.Collections.Generic.IEnumerable<MedicamentoModel> Medicamentos { get; set; }
        public MedidasModel Medidas { get; set; }
    }
}
