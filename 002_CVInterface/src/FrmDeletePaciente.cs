/*
 * Asks for confirmation before deleting a patient's chart. The caller (FrmPacientes) passes the
 * loaded Paciente and the logged-in Usuario; the chart is removed through PacienteService, which
 * deletes the patient's picture file and marks the patient, its history and its incapacidades as
 * deleted. The form returns OK only when the deletion succeeded, so the caller closes the chart.
 */
using System;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Interface.Services;
using CV.Services;
using DevExpress.XtraEditors;

namespace CV.Interface
{
    public partial class FrmDeletePaciente : XtraForm
    {
        private readonly Paciente _paciente;
        private readonly Usuario _usuario;
        private readonly PacienteService _pacienteService;

        public FrmDeletePaciente(Paciente paciente, Usuario usuario)
        {
            InitializeComponent();
            BrandUi();
            _paciente = paciente;
            _usuario = usuario;
            _pacienteService = new PacienteService();
            LoadForm();
        }

        private void BrandUi()
        {
            Icon = BrandingService.Icon;
        }

        private void LoadForm()
        {
            memoEdit_Instrucciones.Text = string.Format("Está a punto de eliminar el expediente No. {0} del paciente {1}. El expediente, sus antecedentes, incapacidades y fotografía dejarán de estar disponibles.\r\n\r\nMarque la casilla para confirmar y presione Eliminar.", _paciente.ExpedienteNo, _paciente.PacienteFullName);
            btn_Eliminar.Enabled = false;
        }

        #region Eventos
        private void CheckEditConfirmarCheckedChanged(object sender, EventArgs e)
        {
            btn_Eliminar.Enabled = checkEdit_Confirmar.Checked;
        }

        private void BtnEliminarClick(object sender, EventArgs e)
        {
            try
            {
                _pacienteService.Remove(_paciente);
                XtraMessageBox.Show(string.Format("El expediente del paciente {0} ha sido eliminado.", _paciente.PacienteFullName), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(string.Format("Un error se ha producido al eliminar el expediente del paciente {0}.\n\n{1}", _paciente.PacienteFullName, ex.Message), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BtnCancelarClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion
    }
}
