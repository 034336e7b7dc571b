/*
 * Interrogatorio por aparatos y sistemas tab of the patient chart: one memo per apparatus or
 * system of the patient's HistoriaBasica, plus the chart notes.
 */
using System;
using CV.Core.Entities;
using DevExpress.XtraEditors;

namespace CV.Interface.Controls.Pacientes
{
    public partial class CtrlInterrogatorio : XtraUserControl
    {
        /// <summary>
        /// Set by any edit; cleared after each load and save. FrmPacientes reads it on closing.
        /// </summary>
        public bool GlobalModifiedData;
        private Paciente _paciente;

        public CtrlInterrogatorio()
        {
            InitializeComponent();
        }

        #region Inits
        public void CtrlInterrogatorioInit(Paciente paciente)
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

            memoEdit_SistemasGenerales.Text = historia.SistemasGenerales;
            memoEdit_Respiratorio.Text = historia.Respiratorio;
            memoEdit_Cardiovascular.Text = historia.Cardiovascular;
            memoEdit_Digestivo.Text = historia.Digestivo;
            memoEdit_Urinario.Text = historia.Urinario;
            memoEdit_Reproductor.Text = historia.Reproductor;
            memoEdit_Mamas.Text = historia.Mamas;
            memoEdit_Endocrino.Text = historia.Endocrino;
            memoEdit_Hemolinfatico.Text = historia.Hemolinfatico;
            memoEdit_SistemaNervioso.Text = historia.SistemaNervioso;
            memoEdit_MusculoEsqueletico.Text = historia.MusculoEsqueletico;
            memoEdit_PielAnexos.Text = historia.PielAnexos;
            memoEdit_Notas.Text = historia.Notas;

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

            if (memoEdit_SistemasGenerales.Text != null)
                historia.SistemasGenerales = memoEdit_SistemasGenerales.Text;
            if (memoEdit_Respiratorio.Text != null)
                historia.Respiratorio = memoEdit_Respiratorio.Text;
            if (memoEdit_Cardiovascular.Text != null)
                historia.Cardiovascular = memoEdit_Cardiovascular.Text;
            if (memoEdit_Digestivo.Text != null)
                historia.Digestivo = memoEdit_Digestivo.Text;
            if (memoEdit_Urinario.Text != null)
                historia.Urinario = memoEdit_Urinario.Text;
            if (memoEdit_Reproductor.Text != null)
                historia.Reproductor = memoEdit_Reproductor.Text;
            if (memoEdit_Mamas.Text != null)
                historia.Mamas = memoEdit_Mamas.Text;
            if (memoEdit_Endocrino.Text != null)
                historia.Endocrino = memoEdit_Endocrino.Text;
            if (memoEdit_Hemolinfatico.Text != null)
                historia.Hemolinfatico = memoEdit_Hemolinfatico.Text;
            if (memoEdit_SistemaNervioso.Text != null)
                historia.SistemaNervioso = memoEdit_SistemaNervioso.Text;
            if (memoEdit_MusculoEsqueletico.Text != null)
                historia.MusculoEsqueletico = memoEdit_MusculoEsqueletico.Text;
            if (memoEdit_PielAnexos.Text != null)
                historia.PielAnexos = memoEdit_PielAnexos.Text;
            if (memoEdit_Notas.Text != null)
                historia.Notas = memoEdit_Notas.Text;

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
