/*
 * Alergias tab of the patient chart: the patient's known allergies, kept in HistoriaBasica.Alergias.
 * The personal-data tab shows its allergy warning from the same text (Paciente.TieneAlergias).
 */
using System;
using CV.Core.Entities;
using DevExpress.XtraEditors;

namespace CV.Interface.Controls.Pacientes
{
    public partial class CtrlAlergias : XtraUserControl
    {
        /// <summary>
        /// Set by any edit; cleared after each load and save. FrmPacientes reads it on closing.
        /// </summary>
        public bool GlobalModifiedData;
        private Paciente _paciente;

        public CtrlAlergias()
        {
            InitializeComponent();
        }

        #region Inits
        public void CtrlAlergiasInit(Paciente paciente)
        {
            _paciente = paciente;
            LoadData();
        }
        #endregion

        #region Load Data
        /// <summary>
        /// Copies the patient's history fields into the editors.
        /// </summary>
        public void LoadData()
        {
            var historia = _paciente.HistoriaBasica;

            memoEdit_Alergias.Text = historia.Alergias;

            GlobalModifiedData = false;
        }
        #endregion

        #region Save
        /// <summary>
        /// Writes the editors back into the patient's HistoriaBasica; FrmPacientes then saves the
        /// whole patient once.
        /// </summary>
        public HistoriaBasica Save()
        {
            var historia = _paciente.HistoriaBasica;

            if (memoEdit_Alergias.Text != null)
                historia.Alergias = memoEdit_Alergias.Text;

            GlobalModifiedData = false;
            return historia;
        }
        #endregion

        #region Eventos
        private void MemoEditEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }
        #endregion
    }
}
