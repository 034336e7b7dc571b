/*
 * Estudios de Laboratorio tab of FrmConsultaBasica: the laboratory studies ordered in the consulta
 * (ConsultaLaboratorio rows, chosen from the studies catalogue), the estudios solicitados as text
 * and their results. Studies added or removed wait in the list until SaveLaboratorio writes them
 * through ConsultaLaboratorioService; the texts go into the same Consulta the form saves next.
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
    public partial class CtrlConsultaEstudiosLaboratorio : XtraUserControl
    {
        /// <summary>
        /// The Consulta given to LoadControl. SaveLaboratorio returns without doing anything while
        /// it is null, and AgregarLaboratorio then gives new items a ConsultaId of 0.
        /// </summary>
        private Consulta _consulta;
        /// <summary>
        /// True only inside LoadControl, so that filling the memo editors does not count as a user
        /// change in EditValueChangedModified.
        /// </summary>
        private bool _loading;

        /// <summary>
        /// Stored studies plus the pending ones (Id 0); removed stored ones stay with IsDeleted
        /// set until SaveLaboratorio writes them.
        /// </summary>
        private List<ConsultaLaboratorio> _laboratorios = new List<ConsultaLaboratorio>();

        /// <summary>
        /// True while the studies have changes not saved.
        /// </summary>
        public bool GlobalModifiedData { get; private set; }

        public CtrlConsultaEstudiosLaboratorio()
        {
            InitializeComponent();
        }

        #region Load
        /// <summary>
        /// An exception while loading, including one thrown by a null consulta, is shown in a
        /// message box and not rethrown. The finally block always clears _loading and the modified
        /// flag, even after a failure.
        /// </summary>
        public void LoadControl(Consulta consulta)
        {
            _consulta = consulta;
            _loading = true;
            try
            {
                LoadLaboratorioList();

                memoEdit_EstudiosSolicitados.Text = consulta.EstudiosDeLaboratorio ?? string.Empty;
                memoEdit_Resultados.Text = consulta.EstudiosLaboratorioResultados ?? string.Empty;

                // Only rows with IsDeleted 0 are kept. The new list holds the same
                // ConsultaLaboratorio objects as consulta.Laboratorios, so changing an item also
                // changes the consulta's copy.
                _laboratorios = consulta.Laboratorios.Where(x => x.IsDeleted == 0).ToList();
                ShowLaboratorios();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Un error se a producido al cargar el modulo \"Estudios de Laboratorio\".\n\n{0}", ex.Message), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                _loading = false;
                GlobalModifiedData = false;
            }
        }

        /// <summary>
        /// The lookup's value member is Id, so EditValue holds the catalogue Id that
        /// AgregarLaboratorio parses.
        /// </summary>
        private void LoadLaboratorioList()
        {
            var lista = new LaboratorioService().Get().Where(x => x.IsDeleted == 0).OrderBy(x => x.Descripcion).ToList();

            lue_Laboratorio.Properties.Columns.Clear();
            lue_Laboratorio.Properties.DataSource = lista;
            lue_Laboratorio.Properties.ValueMember = "Id";
            lue_Laboratorio.Properties.DisplayMember = "Descripcion";
            lue_Laboratorio.Properties.Columns.Add(new LookUpColumnInfo("Descripcion", 200, "Estudio"));
            lue_Laboratorio.EditValue = null;
        }

        /// <summary>
        /// Rebuilds the grid from the list each time. INDICE is the item's position in
        /// _laboratorios, not the grid row number, and deleted items leave gaps. For example, [A, B
        /// deleted, C] gives rows with INDICE 0 and 2, so deleting the second row reaches C at
        /// index 2.
        /// </summary>
        private void ShowLaboratorios()
        {
            var table = new DataTable("LABORATORIOS");
            table.Columns.Add("INDICE", typeof(int));
            table.Columns.Add("ESTUDIO", typeof(string));
            table.Columns.Add("NOTAS", typeof(string));

            for (int i = 0; i < _laboratorios.Count; i++)
            {
                var item = _laboratorios[i];
                if (item.IsDeleted != 0) continue;
                table.Rows.Add(i, item.Laboratorio.Descripcion, item.Notas);
            }

            gridControl_Laboratorios.DataSource = table;
            // INDICE only maps rows back to the list, so it is hidden.
            if (gridView_Laboratorios.Columns["INDICE"] != null)
                gridView_Laboratorios.Columns["INDICE"].Visible = false;
        }
        #endregion

        #region Save
        /// <summary>
        /// New items (Id 0, not deleted) are saved, and stored items flagged IsDeleted are removed.
        /// An item that is both new and deleted cannot occur, because EliminarLaboratorio drops new
        /// items outright.
        /// </summary>
        public void SaveLaboratorio()
        {
            if (_consulta == null)
                return;

            _consulta.EstudiosDeLaboratorio = memoEdit_EstudiosSolicitados.Text;
            _consulta.EstudiosLaboratorioResultados = memoEdit_Resultados.Text;

            var service = new ConsultaLaboratorioService();
            foreach (var item in _laboratorios)
            {
                if (item.Id == 0 && item.IsDeleted == 0)
                {
                    // ConsultaId is taken again from _consulta at save time, replacing the value
                    // set when the item was added.
                    item.ConsultaId = _consulta.Id;
                    service.Save(item);
                }
                else if (item.Id > 0 && item.IsDeleted != 0)
                {
                    service.Remove(item);
                }
            }

            // Removed items are dropped, so positions are renumbered from 0. The consulta receives
            // its own copy of the list, so later adds do not reach it until the next save.
            _laboratorios = _laboratorios.Where(x => x.IsDeleted == 0).ToList();
            _consulta.Laboratorios = _laboratorios.ToList();
            ShowLaboratorios();

            GlobalModifiedData = false;
        }
        #endregion

        #region Estudios
        private void AgregarLaboratorio()
        {
            int laboratorioId;
            // Rejects a missing, non-integer or non-positive selection with a warning and adds
            // nothing.
            if (lue_Laboratorio.EditValue == null || !int.TryParse(lue_Laboratorio.EditValue.ToString(), out laboratorioId) || laboratorioId <= 0)
            {
                XtraMessageBox.Show("Seleccione el estudio de laboratorio que desea agregar.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            var laboratorio = new LaboratorioService().Get(laboratorioId);
            // No duplicate check is made, so the same study can be added more than once. Notas are
            // trimmed and may be empty.
            _laboratorios.Add(new ConsultaLaboratorio
            {
                ConsultaId = _consulta == null ? 0 : _consulta.Id,
                Laboratorio = laboratorio,
                Notas = textEdit_Notas.Text.Trim()
            });

            lue_Laboratorio.EditValue = null;
            textEdit_Notas.Text = string.Empty;

            GlobalModifiedData = true;
            ShowLaboratorios();
        }

        private void EliminarLaboratorio()
        {
            var row = gridView_Laboratorios.GetDataRow(gridView_Laboratorios.FocusedRowHandle);
            if (row == null) return;

            // INDICE from the hidden column gives the item's position in _laboratorios.
            var indice = Convert.ToInt32(row["INDICE"]);
            var item = _laboratorios[indice];
            // A pending item was never stored, so it is simply removed. A stored item is only
            // flagged, so that SaveLaboratorio can call Remove. RemoveAt shifts later positions,
            // which is why the grid is rebuilt right after.
            if (item.Id == 0)
                _laboratorios.RemoveAt(indice);
            else
                item.IsDeleted = 1;

            GlobalModifiedData = true;
            ShowLaboratorios();
        }
        #endregion

        #region Events
        /// <summary>
        /// Ignores changes made while LoadControl fills the editors.
        /// </summary>
        private void EditValueChangedModified(object sender, EventArgs e)
        {
            if (!_loading)
                GlobalModifiedData = true;
        }

        private void BtnAgregarClick(object sender, EventArgs e)
        {
            AgregarLaboratorio();
        }

        private void BtnEliminarClick(object sender, EventArgs e)
        {
            EliminarLaboratorio();
        }

        #endregion
    }
}
