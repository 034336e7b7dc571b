/*
 * Dashboard de la cuenta de un médico: las gráficas de los últimos 30 días (consultas por día,
 * cargos vs pagos por día, pacientes por sexo, por edad y por sexo y edad), las enfermedades más
 * comunes (Services/Dashboard) y las citas de hoy (Controls/Dashboard/CtrlConsultas).
 */
using System;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Interface.Services.Dashboard;
using CV.Interface.Services.Models;
using DevExpress.XtraEditors;

namespace CV.Interface.Dashboard
{
    public partial class FrmDashboardMedicoAcct : XtraForm
    {
        private const int DashboardDays = 30;

        #region Attributes
        private readonly Usuario _usuario;
        private readonly Medico _medico;
        #endregion

        #region Constructors
        public FrmDashboardMedicoAcct(Usuario usuario)
        {
            InitializeComponent();

            _usuario = usuario;
            _medico = usuario as Medico;

            if (_medico == null)
            {
                XtraMessageBox.Show("El Dashboard está disponible sólo para la cuenta de un médico.", "Dashboard", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Dispose();
                return;
            }

            LoadForm();
        }
        #endregion

        #region Functionality Methods
        private void LoadForm()
        {
            var startDate = DateTime.Today.AddDays(-DashboardDays);

            // Como en ReportRequest, la fecha final es el día siguiente para que las consultas incluyan todo el día de hoy.
            var endDate = DateTime.Today.AddDays(1);

            lbl_Periodo.Text = $"Últimos {DashboardDays} días: del {startDate:d} al {DateTime.Today:d}";

            var medicoId = _medico.MedicoId;

            new ConsultasPorDiaChartCreator().Get(new ChartRequest(medicoId, startDate, endDate, chartControl_ConsultasPorDia));
            new CargosPagosPorDiaChartCreator().Get(new ChartRequest(medicoId, startDate, endDate, chartControl_CargosPagosPorDia));
            new PacientesPorSexoChartCreator().Get(new ChartRequest(medicoId, startDate, endDate, chartControl_PacientesPorSexo));
            new PacientesPorEdadChartCreator().Get(new ChartRequest(medicoId, startDate, endDate, chartControl_PacientesPorEdad));
            new PacientesPorSexoEdadChartCreator().Get(new ChartRequest(medicoId, startDate, endDate, chartControl_PacientesPorSexoEdad));
            new EnfermedadesMasComunesTableCreator().Get(new GridRequest(medicoId, startDate, endDate, gridControl_Enfermedades, gridView_Enfermedades));

            ctrlConsultas.CtrlConsultasInit(_usuario);
        }
        #endregion

        #region Events
        private void FrmDashboardMedicoAcctFormClosed(object sender, FormClosedEventArgs e)
        {
            ctrlConsultas.RefreshAppointmentsTimer.Stop();
        }
        #endregion
    }
}
