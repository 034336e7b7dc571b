/*
 * Exploración tab of FrmConsultaBasica: the vital signs and measurements of the consulta (peso,
 * talla, presión arterial, pulso, temperatura, frecuencias, oximetría), the índice de masa corporal
 * worked out from peso and talla, the somatometría and the exploración física. LoadControl shows
 * them from the Consulta; SaveExploracion writes them back into it.
 */
using System;
using System.Windows.Forms;
using CV.Core.Entities;
using DevExpress.XtraEditors;

namespace CV.Interface.Controls.Consultas
{
    public partial class CtrlConsultaExploracion : XtraUserControl
    {
        /// <summary>
        /// Set only around LoadControl's writes, so that the EditValueChanged handlers neither flag
        /// the tab as modified nor recompute the IMC while stored values are shown.
        /// </summary>
        private bool _loading;

        /// <summary>
        /// True while the exploración has changes not written into the Consulta.
        /// </summary>
        public bool GlobalModifiedData { get; private set; }

        public CtrlConsultaExploracion()
        {
            InitializeComponent();
        }

        #region Load
        public void LoadControl(Consulta consulta)
        {
            _loading = true;
            try
            {
                spinEdit_Peso.EditValue = ValueOrNull(consulta.Peso);
                spinEdit_Talla.EditValue = ValueOrNull(consulta.Talla);
                spinEdit_PresionSistolica.EditValue = ValueOrNull(consulta.PresionSistolica);
                spinEdit_PresionDiastolica.EditValue = ValueOrNull(consulta.PresionDiastolica);
                spinEdit_Pulso.EditValue = ValueOrNull(consulta.Pulso);
                spinEdit_Temperatura.EditValue = ValueOrNull(consulta.Temperatura);
                spinEdit_FrecuenciaRespiratoria.EditValue = ValueOrNull(consulta.FrecuenciaRespiratoria);
                spinEdit_FrecuenciaCardiaca.EditValue = ValueOrNull(consulta.FrecuenciaCardiaca);
                spinEdit_Oximetria.EditValue = ValueOrNull(consulta.Oximetria);
                // The stored IMC is shown as saved rather than recomputed. Because
                // PesoTallaEditValueChanged returns early while loading, the stored diagnosis is
                // also left as it is.
                textEdit_Imc.Text = consulta.Imc > 0 ? consulta.Imc.ToString("0.00") : string.Empty;
                textEdit_DiagnosticoImc.Text = consulta.DiagnosticoImc ?? string.Empty;
                textEdit_Somatometria.Text = consulta.Somatometria ?? string.Empty;
                memoEdit_ExploracionFisica.Text = consulta.ExploracionFisica ?? string.Empty;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Un error se a producido al cargar el modulo \"Exploración\".\n\n{0}", ex.Message), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs even when loading throws, so a failed load still leaves the tab marked
                // unmodified and the handlers active again.
                _loading = false;
                GlobalModifiedData = false;
            }
        }

        /// <summary>
        /// Zero or negative becomes null so the SpinEdit shows an empty box. ToDecimal turns that
        /// empty box back into 0 on save, so an unset value round-trips as 0.
        /// </summary>
        private static object ValueOrNull(decimal value)
        {
            return value > 0 ? (object)value : null;
        }
        #endregion

        #region Save
        public Consulta SaveExploracion(Consulta consulta)
        {
            // Editors left empty are saved as 0 through ToDecimal.
            consulta.Peso = ToDecimal(spinEdit_Peso);
            consulta.Talla = ToDecimal(spinEdit_Talla);
            // The int cast drops any fractional part, for example 120.7 becomes 120.
            consulta.PresionSistolica = (int)ToDecimal(spinEdit_PresionSistolica);
            consulta.PresionDiastolica = (int)ToDecimal(spinEdit_PresionDiastolica);
            consulta.Pulso = (int)ToDecimal(spinEdit_Pulso);
            consulta.Temperatura = ToDecimal(spinEdit_Temperatura);
            consulta.FrecuenciaRespiratoria = (int)ToDecimal(spinEdit_FrecuenciaRespiratoria);
            consulta.FrecuenciaCardiaca = (int)ToDecimal(spinEdit_FrecuenciaCardiaca);
            consulta.Oximetria = ToDecimal(spinEdit_Oximetria);
            // The IMC is recomputed from the saved peso and talla, not read from textEdit_Imc. The
            // diagnosis, however, is taken from what the user may have typed.
            consulta.Imc = CalcularImc(consulta.Peso, consulta.Talla);
            consulta.DiagnosticoImc = textEdit_DiagnosticoImc.Text.Trim();
            consulta.Somatometria = textEdit_Somatometria.Text;
            consulta.ExploracionFisica = memoEdit_ExploracionFisica.Text;

            GlobalModifiedData = false;

            return consulta;
        }

        private static decimal ToDecimal(SpinEdit spinEdit)
        {
            // A null EditValue, which is how an empty editor reads, maps to 0.
            return spinEdit.EditValue == null ? 0m : Convert.ToDecimal(spinEdit.EditValue);
        }
        #endregion

        #region Indice de Masa Corporal
        /// <summary>
        /// Peso (kg) entre el cuadrado de la talla (m); la talla se captura en centímetros.
        /// </summary>
        private static decimal CalcularImc(decimal peso, decimal talla)
        {
            // Returning 0 when peso or talla is not positive avoids a division by zero. Callers
            // treat 0 as "no IMC".
            if (peso <= 0 || talla <= 0)
                return 0m;

            // Worked example: peso 70, talla 175 gives metros 1.75, squared 3.0625, and 70 /
            // 3.0625 = 22.857…, which rounds to 22.86.
            var metros = talla / 100m;
            return Math.Round(peso / (metros * metros), 2);
        }

        /// <summary>
        /// Clasificación del índice de masa corporal de la OMS.
        /// </summary>
        private static string DiagnosticoImc(decimal imc)
        {
            // The bounds use strict less-than, so 18.5 exactly is "Peso normal" and 25 exactly is
            // "Sobrepeso".
            if (imc <= 0) return string.Empty;
            if (imc < 18.5m) return "Bajo peso";
            if (imc < 25m) return "Peso normal";
            if (imc < 30m) return "Sobrepeso";
            return "Obesidad";
        }

        private void UpdateImc()
        {
            var imc = CalcularImc(ToDecimal(spinEdit_Peso), ToDecimal(spinEdit_Talla));
            textEdit_Imc.Text = imc > 0 ? imc.ToString("0.00") : string.Empty;
            // Any peso or talla change overwrites a diagnosis the user typed. An IMC of 0 clears
            // both boxes.
            textEdit_DiagnosticoImc.Text = DiagnosticoImc(imc);
        }
        #endregion

        #region Events
        /// <summary>
        /// Shared by every editor except peso and talla.
        /// </summary>
        private void EditValueChangedModified(object sender, EventArgs e)
        {
            if (!_loading)
                GlobalModifiedData = true;
        }

        /// <summary>
        /// Peso and talla changes mark the tab modified and then refresh the IMC and its diagnosis
        /// from the current editor values.
        /// </summary>
        private void PesoTallaEditValueChanged(object sender, EventArgs e)
        {
            if (_loading)
                return;

            GlobalModifiedData = true;
            UpdateImc();
        }
        #endregion
    }
}
