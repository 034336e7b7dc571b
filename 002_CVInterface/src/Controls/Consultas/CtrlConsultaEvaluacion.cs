/*
 * Evaluación tab of FrmConsultaBasica: diagnóstico, tratamiento, the medicamentos prescribed in the
 * consulta (ConsultaMedicamento rows), the terapéutica written for the receta (up to five recetas
 * when the consulta splits them), observaciones and the private notas. Medicamentos added or
 * removed wait in the list until SaveEvaluacion writes them through ConsultaMedicamentoService;
 * the texts are written back into the Consulta, which FrmConsultaBasica then saves.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Services;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace CV.Interface.Controls.Consultas
{
    public partial class CtrlConsultaEvaluacion : XtraUserControl
    {
        /// <summary>
        /// Set by LoadControl and read only for the ConsultaId of added medicamentos.
        /// SaveEvaluacion writes into the Consulta passed to it instead.
        /// </summary>
        private Consulta _consulta;
        /// <summary>
        /// True only inside LoadControl, so that changes made while filling the editors are not
        /// counted as user changes.
        /// </summary>
        private bool _loading;
        /// <summary>
        /// Index (0 to 4) of the receta whose text is currently in memoEdit_Terapeutica. The memo
        /// shows one receta at a time.
        /// </summary>
        private int _recetaActual;
        /// <summary>
        /// One text buffer per receta, matching the five combo items. Text of the recetas not on
        /// screen is kept here.
        /// </summary>
        private readonly string[] _terapeutica = new string[5];

        /// <summary>
        /// Stored medicamentos plus the pending ones (Id 0); removed stored ones stay with
        /// IsDeleted set until SaveEvaluacion writes them.
        /// </summary>
        private List<ConsultaMedicamento> _medicamentos = new List<ConsultaMedicamento>();

        /// <summary>
        /// True while the evaluación has changes not saved.
        /// </summary>
        public bool GlobalModifiedData { get; private set; }

        public CtrlConsultaEvaluacion()
        {
            InitializeComponent();
        }

        #region Load
        public void LoadControl(Consulta consulta)
        {
            _consulta = consulta;
            _loading = true;
            try
            {
                LoadMedicamentoList();

                memoEdit_Diagnostico.Text = consulta.Diagnostico ?? string.Empty;
                memoEdit_Tratamiento.Text = consulta.Tratamiento ?? string.Empty;
                memoEdit_Observaciones.Text = consulta.Observaciones ?? string.Empty;
                memoEdit_Notas.Text = consulta.Notas ?? string.Empty;

                // Reads indices 0 to 4 of consulta.Terapeutica and turns null entries into empty
                // strings.
                for (int i = 0; i < _terapeutica.Length; i++)
                {
                    _terapeutica[i] = consulta.Terapeutica[i] ?? string.Empty;
                }
                // Changing Checked raises CheckEditSplitRecetasCheckedChanged. The modified flag
                // is left alone because _loading is true.
                checkEdit_SplitRecetas.Checked = consulta.SplitRecetas;
                // SelectedIndex is set while _loading is true, so
                // ComboBoxEditRecetaSelectedIndexChanged returns early. Otherwise it would store
                // the memo's old text into the buffer that was just loaded. _recetaActual and the
                // memo are therefore set by hand afterwards.
                comboBoxEdit_Receta.SelectedIndex = 0;
                _recetaActual = 0;
                memoEdit_Terapeutica.Text = _terapeutica[0];
                comboBoxEdit_Receta.Enabled = consulta.SplitRecetas;

                // Only rows with IsDeleted 0 are kept, and the items stay shared with
                // consulta.Medicamentos.
                _medicamentos = consulta.Medicamentos.Where(x => x.IsDeleted == 0).ToList();
                ShowMedicamentos();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Un error se a producido al cargar el modulo \"Evaluación\".\n\n{0}", ex.Message), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                _loading = false;
                GlobalModifiedData = false;
            }
        }

        private void LoadMedicamentoList()
        {
            var service = new MedicamentoService();
            var lista = service.Get().Where(x => x.IsDeleted == 0).OrderBy(x => x.MedicamentoNombre).ToList();

            lue_Medicamento.Properties.Columns.Clear();
            lue_Medicamento.Properties.DataSource = lista;
            lue_Medicamento.Properties.ValueMember = "Id";
            lue_Medicamento.Properties.DisplayMember = "MedicamentoNombre";
            lue_Medicamento.Properties.Columns.Add(new LookUpColumnInfo("MedicamentoNombre", 150, "Medicamento"));
            lue_Medicamento.Properties.Columns.Add(new LookUpColumnInfo("Presentacion", 100, "Presentación"));
            lue_Medicamento.EditValue = null;
        }

        /// <summary>
        /// Same scheme as the grid of the lab studies: INDICE is the position in _medicamentos,
        /// with gaps where items are flagged deleted.
        /// </summary>
        private void ShowMedicamentos()
        {
            var table = new DataTable("MEDICAMENTOS");
            table.Columns.Add("INDICE", typeof(int));
            table.Columns.Add("MEDICAMENTO", typeof(string));
            table.Columns.Add("DOSIS", typeof(string));
            table.Columns.Add("OBSERVACIONES", typeof(string));

            for (int i = 0; i < _medicamentos.Count; i++)
            {
                var item = _medicamentos[i];
                if (item.IsDeleted != 0) continue;
                table.Rows.Add(i, item.Medicamento.MedicamentoNombre, item.Dosis, item.Observaciones);
            }

            gridControl_Medicamentos.DataSource = table;
            if (gridView_Medicamentos.Columns["INDICE"] != null)
                gridView_Medicamentos.Columns["INDICE"].Visible = false;
        }
        #endregion

        #region Save
        /// <summary>
        /// The memo is written to its buffer only when the receta changes, so it is flushed first.
        /// Without this, edits to the receta on screen would be lost. Fields go into the Consulta
        /// passed in, which is also returned.
        /// </summary>
        public Consulta SaveEvaluacion(Consulta consulta)
        {
            _terapeutica[_recetaActual] = memoEdit_Terapeutica.Text;

            consulta.Diagnostico = memoEdit_Diagnostico.Text;
            consulta.Tratamiento = memoEdit_Tratamiento.Text;
            consulta.Observaciones = memoEdit_Observaciones.Text;
            consulta.Notas = memoEdit_Notas.Text;
            consulta.SplitRecetas = checkEdit_SplitRecetas.Checked;
            // All five buffers are copied even when SplitRecetas is off. Only receta 1 is editable
            // then, but texts typed earlier in recetas 2 to 5 are kept.
            for (int i = 0; i < _terapeutica.Length; i++)
            {
                consulta.Terapeutica[i] = _terapeutica[i];
            }

            var service = new ConsultaMedicamentoService();
            foreach (var item in _medicamentos)
            {
                // Same rules as SaveLaboratorio: new undeleted items are saved with this
                // consulta's Id, and stored items flagged deleted are removed.
                if (item.Id == 0 && item.IsDeleted == 0)
                {
                    item.ConsultaId = consulta.Id;
                    service.Save(item);
                }
                else if (item.Id > 0 && item.IsDeleted != 0)
                {
                    service.Remove(item);
                }
            }

            // Removed items are dropped and positions renumbered. The consulta gets a separate
            // copy of the list.
            _medicamentos = _medicamentos.Where(x => x.IsDeleted == 0).ToList();
            consulta.Medicamentos = _medicamentos.ToList();
            ShowMedicamentos();

            GlobalModifiedData = false;

            return consulta;
        }
        #endregion

        #region Medicamentos
        private void AgregarMedicamento()
        {
            int medicamentoId;
            // A missing, non-integer or non-positive selection shows a warning and adds nothing.
            if (lue_Medicamento.EditValue == null || !int.TryParse(lue_Medicamento.EditValue.ToString(), out medicamentoId) || medicamentoId <= 0)
            {
                XtraMessageBox.Show("Seleccione el medicamento que desea agregar.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            var medicamento = new MedicamentoService().Get(medicamentoId);
            // Dosis and Observaciones are trimmed and may be empty. The same medicamento can be
            // added more than once.
            _medicamentos.Add(new ConsultaMedicamento
            {
                ConsultaId = _consulta == null ? 0 : _consulta.Id,
                Medicamento = medicamento,
                Dosis = textEdit_Dosis.Text.Trim(),
                Observaciones = textEdit_ObservacionesMedicamento.Text.Trim()
            });

            lue_Medicamento.EditValue = null;
            textEdit_Dosis.Text = string.Empty;
            textEdit_ObservacionesMedicamento.Text = string.Empty;

            GlobalModifiedData = true;
            ShowMedicamentos();
        }

        private void EliminarMedicamento()
        {
            var row = gridView_Medicamentos.GetDataRow(gridView_Medicamentos.FocusedRowHandle);
            if (row == null) return;

            var indice = Convert.ToInt32(row["INDICE"]);
            var item = _medicamentos[indice];
            // A pending item is removed outright, while a stored one is flagged for SaveEvaluacion
            // to Remove. The grid is rebuilt because RemoveAt shifts positions.
            if (item.Id == 0)
                _medicamentos.RemoveAt(indice);
            else
                item.IsDeleted = 1;

            GlobalModifiedData = true;
            ShowMedicamentos();
        }
        #endregion

        #region Events
        private void EditValueChangedModified(object sender, EventArgs e)
        {
            if (!_loading)
                GlobalModifiedData = true;
        }

        /// <summary>
        /// Stores the memo into the receta being left, then shows the chosen one. For example,
        /// moving from Receta 1 to Receta 3 saves the memo into _terapeutica[0], sets _recetaActual
        /// to 2 and shows _terapeutica[2]. An index of -1 is ignored.
        /// </summary>
        private void ComboBoxEditRecetaSelectedIndexChanged(object sender, EventArgs e)
        {
            if (_loading || comboBoxEdit_Receta.SelectedIndex < 0)
                return;

            _terapeutica[_recetaActual] = memoEdit_Terapeutica.Text;
            _recetaActual = comboBoxEdit_Receta.SelectedIndex;

            // Setting the memo's Text raises EditValueChangedModified. The flag is restored
            // afterwards, so switching recetas alone does not mark the control modified.
            var modified = GlobalModifiedData;
            memoEdit_Terapeutica.Text = _terapeutica[_recetaActual] ?? string.Empty;
            GlobalModifiedData = modified;
        }

        private void CheckEditSplitRecetasCheckedChanged(object sender, EventArgs e)
        {
            comboBoxEdit_Receta.Enabled = checkEdit_SplitRecetas.Checked;
            // Unchecking forces Receta 1. That raises SelectedIndexChanged, which stores the
            // current memo into its buffer before showing receta 1, so no text is lost.
            if (!checkEdit_SplitRecetas.Checked && comboBoxEdit_Receta.SelectedIndex != 0)
                comboBoxEdit_Receta.SelectedIndex = 0;

            if (!_loading)
                GlobalModifiedData = true;
        }

        private void BtnAgregarMedicamentoClick(object sender, EventArgs e)
        {
            AgregarMedicamento();
        }

        private void BtnEliminarMedicamentoClick(object sender, EventArgs e)
        {
            EliminarMedicamento();
        }
        #endregion
    }
}
