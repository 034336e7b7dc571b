/*
 * Exploración física tab of the patient chart: one memo per body region of the patient's
 * HistoriaBasica (habitus exterior, cabeza, ojos, ORL, cuello, tórax, abdomen, genitales, exploración
 * ginecológica, extremidades, columna vertebral and exploración neurológica).
 */
using System;
using CV.Core.Entities;
using DevExpress.XtraEditors;

namespace CV.Interface.Controls.Pacientes
{
    public partial class CtrlExploracion : XtraUserControl
    {
        /// <summary>
        /// Set by any edit; cleared after each load and save. FrmPacientes reads it on closing.
        /// </summary>
        public bool GlobalModifiedData;
        private Paciente _paciente;

        public CtrlExploracion()
        {
            InitializeComponent();
        }

        #region Inits
        public void CtrlExploracionInit(Paciente paciente)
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

            memoEdit_HabitusExterior.Text = historia.HabitusExterior;
            memoEdit_Cabeza.Text = historia.Cabeza;
            memoEdit_Ojos.Text = historia.Ojos;
            memoEdit_Orl.Text = historia.Orl;
            memoEdit_Cuello.Text = historia.Cuello;
            memoEdit_Torax.Text = historia.Torax;
            memoEdit_Abdomen.Text = historia.Abdomen;
            memoEdit_Genitales.Text = historia.Genitales;
            memoEdit_ExploracionGinecologica.Text = historia.ExploracionGinecologica;
            memoEdit_Extremidades.Text = historia.Extremidades;
            memoEdit_ColumnaVertebral.Text = historia.ColumnaVertebral;
            memoEdit_ExploracionNeurologica.Text = historia.ExploracionNeurologica;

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

            if (memoEdit_HabitusExterior.Text != null)
                historia.HabitusExterior = memoEdit_HabitusExterior.Text;
            if (memoEdit_Cabeza.Text != null)
                historia.Cabeza = memoEdit_Cabeza.Text;
            if (memoEdit_Ojos.Text != null)
                historia.Ojos = memoEdit_Ojos.Text;
            if (memoEdit_Orl.Text != null)
                historia.Orl = memoEdit_Orl.Text;
            if (memoEdit_Cuello.Text != null)
                historia.Cuello = memoEdit_Cuello.Text;
            if (memoEdit_Torax.Text != null)
                historia.Torax = memoEdit_Torax.Text;
            if (memoEdit_Abdomen.Text != null)
                historia.Abdomen = memoEdit_Abdomen.Text;
            if (memoEdit_Genitales.Text != null)
                historia.Genitales = memoEdit_Genitales.Text;
            if (memoEdit_ExploracionGinecologica.Text != null)
                historia.ExploracionGinecologica = memoEdit_ExploracionGinecologica.Text;
            if (memoEdit_Extremidades.Text != null)
                historia.Extremidades = memoEdit_Extremidades.Text;
            if (memoEdit_ColumnaVertebral.Text != null)
                historia.ColumnaVertebral = memoEdit_ColumnaVertebral.Text;
            if (memoEdit_ExploracionNeurologica.Text != null)
                historia.ExploracionNeurologica = memoEdit_ExploracionNeurologica.Text;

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
