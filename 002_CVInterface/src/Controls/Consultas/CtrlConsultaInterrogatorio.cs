/*
 * Interrogatorio tab of FrmConsultaBasica: the date and type of the consulta, the reason for the
 * visit, the symptoms and the review by aparatos y sistemas. LoadControl shows them from the
 * Consulta; SaveInterrogatorio writes them back into it (FrmConsultaBasica then saves the Consulta
 * through ConsultaBasicaService).
 */
using System;
using System.Data;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Core.Enums;
using CV.Services;
using DevExpress.XtraEditors;

namespace CV.Interface.Controls.Consultas
{
    public partial class CtrlConsultaInterrogatorio : XtraUserControl
    {
        /// <summary>
        /// Backing field for global_modifiedData. Edit events set it; LoadControl and
        /// SaveInterrogatorio clear it.
        /// </summary>
        private bool _globalModifiedData;
        /// <summary>
        /// True while LoadControl fills the editors, so the EditValueChanged events raised by those
        /// assignments don't count as user changes.
        /// </summary>
        private bool _loading;

        /// <summary>
        /// True while the interrogatorio has changes not written into the Consulta.
        /// </summary>
        public bool global_modifiedData
        {
            get { return _globalModifiedData; }
        }

        public CtrlConsultaInterrogatorio()
        {
            InitializeComponent();
        }

        #region Load
        public void LoadControl(Consulta consulta)
        {
            _loading = true;
            try
            {
                // The list is filled before Text is set. Text is assigned directly, so a stored
                // type that is not in the list still shows.
                LoadTipoDeConsultaList();

                // A default or minimum date shows as today. This change is not flagged as
                // modified, because _loading is still true.
                dateEdit_FechaDeConsulta.EditValue = Data.Functions.IsDefaultDate(consulta.FechaDeConsulta) || consulta.FechaDeConsulta == DateTime.MinValue
                    ? DateTime.Today
                    : consulta.FechaDeConsulta;
                comboBoxEdit_TipoDeConsulta.Text = consulta.TipoDeConsulta ?? string.Empty;
                memoEdit_MotivoConsulta.Text = consulta.MotivoConsulta ?? string.Empty;
                memoEdit_Sintomas.Text = consulta.Sintomas ?? string.Empty;
                memoEdit_AparatosYSistemas.Text = consulta.AparatosYSistemas ?? string.Empty;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Un error se a producido al cargar el modulo \"Interrogatorio\".\n\n{0}", ex.Message), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                _loading = false;
                // Both flags are reset in finally, so a failed load leaves the control neither
                // loading nor modified.
                _globalModifiedData = false;
            }
        }

        private void LoadTipoDeConsultaList()
        {
            // The items are cleared first so repeated loads don't duplicate entries. If the
            // listado returns no tables, the combo simply stays empty.
            comboBoxEdit_TipoDeConsulta.Properties.Items.Clear();

            var service = new ListadoService();
            DataSet dataset = service.GetListado(Listado.TipoConsulta);
            if (dataset == null || dataset.Tables.Count == 0)
                return;

            foreach (DataRow row in dataset.Tables[0].Rows)
            {
                comboBoxEdit_TipoDeConsulta.Properties.Items.Add(row["DESCRIPCION"].ToString());
            }
        }
        #endregion

        #region Save
        public Consulta SaveInterrogatorio(Consulta consulta)
        {
            // A null date falls back to today. Otherwise only the date part is kept and the time
            // is dropped.
            consulta.FechaDeConsulta = dateEdit_FechaDeConsulta.EditValue == null ? DateTime.Today : Convert.ToDateTime(dateEdit_FechaDeConsulta.EditValue).Date;
            consulta.TipoDeConsulta = comboBoxEdit_TipoDeConsulta.Text.Trim();
            // The memo texts are stored as typed, while TipoDeConsulta is trimmed.
            consulta.MotivoConsulta = memoEdit_MotivoConsulta.Text;
            consulta.Sintomas = memoEdit_Sintomas.Text;
            consulta.AparatosYSistemas = memoEdit_AparatosYSistemas.Text;

            // The flag is cleared once the values are in the Consulta, even though the Consulta is
            // not persisted here.
            _globalModifiedData = false;

            return consulta;
        }
        #endregion

        #region Events
        private void EditValueChangedModified(object sender, EventArgs e)
        {
            if (!_loading)
                _globalModifiedData = true;
        }
        #endregion
    }
}
