/*
 * Vacunas tab of FrmConsultaBasica: the vaccines applied in the consulta (ConsultaVacuna rows,
 * chosen from the vaccine catalogue, with notes). Vaccines added or removed wait in the list until
 * Save writes them through the vacunación data provider.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Data.DataProvider;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace CV.Interface.Controls.Consultas
{
    public partial class CtrlConsultaVacunas : XtraUserControl
    {
        /// <summary>
        /// LoadControl fills the vaccine lookup from the catalogue and takes the consulta's current
        /// vaccines from the Consulta object itself, not from a data query. Adding and removing
        /// only edit the in-memory _vacunas list and redraw the grid, whose hidden INDICE column
        /// gives each row's list position. Save then sends each pending addition and each marked
        /// removal to the vacunación provider and hands the remaining list back to the consulta.
        /// </summary>
        private Consulta _consulta;

        /// <summary>
        /// Stored vaccines plus the pending ones (Id 0); removed stored ones stay with IsDeleted
        /// set until Save writes them.
        /// </summary>
        private List<ConsultaVacuna> _vacunas = new List<ConsultaVacuna>();

        /// <summary>
        /// True while the vaccines have changes not saved.
        /// </summary>
        public bool GlobalModifiedData { get; private set; }

        public CtrlConsultaVacunas()
        {
            InitializeComponent();
        }

        #region Load
        public void LoadControl(Consulta consulta)
        {
            _consulta = consulta;
            try
            {
                LoadVacunaList();

                // Entries already marked deleted on the consulta are left out, so they are neither
                // shown nor removed again.
                _vacunas = consulta.Vacunas.Where(x => x.IsDeleted == 0).ToList();
                ShowVacunas();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Un error se a producido al cargar el modulo \"Vacunas\".\n\n{0}", ex.Message), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                GlobalModifiedData = false;
            }
        }

        private void LoadVacunaList()
        {
            // Only catalogue entries not marked deleted are offered, sorted by description.
            var lista = GenericSingleton<VacunaDataProvider>.GetInstance().Get().Where(x => x.IsDeleted == 0).OrderBy(x => x.Descripcion).ToList();

            // Columns are cleared first so a repeated load does not add a second Descripcion
            // column; the lookup keeps Id as its value and shows only the description.
            lue_Vacuna.Properties.Columns.Clear();
            lue_Vacuna.Properties.DataSource = lista;
            lue_Vacuna.Properties.ValueMember = "Id";
            lue_Vacuna.Properties.DisplayMember = "Descripcion";
            lue_Vacuna.Properties.Columns.Add(new LookUpColumnInfo("Descripcion", 200, "Vacuna"));
            lue_Vacuna.EditValue = null;
        }

        private void ShowVacunas()
        {
            var table = new DataTable("VACUNAS");
            table.Columns.Add("INDICE", typeof(int));
            table.Columns.Add("VACUNA", typeof(string));
            table.Columns.Add("NOTAS", typeof(string));

            // i runs over the whole list so INDICE matches the list position even when earlier
            // entries are marked deleted. Each shown entry must have its Vacuna set, since its
            // description is read directly.
            for (int i = 0; i < _vacunas.Count; i++)
            {
                var item = _vacunas[i];
                if (item.IsDeleted != 0) continue;
                table.Rows.Add(i, item.Vacuna.Descripcion, item.Notas);
            }

            gridControl_Vacunas.DataSource = table;
            if (gridView_Vacunas.Columns["INDICE"] != null)
                gridView_Vacunas.Columns["INDICE"].Visible = false;
        }
        #endregion

        #region Save
        public void Save()
        {
            // Save does nothing until LoadControl has supplied a consulta.
            if (_consulta == null)
                return;

            var provider = GenericSingleton<VacunacionDataProvider>.GetInstance();
            foreach (var item in _vacunas)
            {
                // ConsultaId is set again for pending entries, so the consulta's Id at save time
                // is the one written, whatever AgregarVacuna stored.
                if (item.Id == 0 && item.IsDeleted == 0)
                {
                    item.ConsultaId = _consulta.Id;
                    provider.Add(item);
                }
                else if (item.Id > 0 && item.IsDeleted != 0)
                {
                    provider.Remove(item);
                }
            }

            // The list is not re-read after writing: entries marked deleted are dropped in memory,
            // and the rest, added ones included, are kept as they are.
            _vacunas = _vacunas.Where(x => x.IsDeleted == 0).ToList();
            _consulta.Vacunas = _vacunas.ToList();
            ShowVacunas();

            GlobalModifiedData = false;
        }
        #endregion

        #region Vacunas
        private void AgregarVacuna()
        {
            int vacunaId;
            // The lookup must hold a positive integer id; otherwise a warning is shown and nothing
            // is added.
            if (lue_Vacuna.EditValue == null || !int.TryParse(lue_Vacuna.EditValue.ToString(), out vacunaId) || vacunaId <= 0)
            {
                XtraMessageBox.Show("Seleccione la vacuna que desea agregar.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The full catalogue entry is attached so ShowVacunas can show its description before
            // anything is saved. Nothing checks for a vaccine already in the list, so the same one
            // can be added twice.
            var vacuna = GenericSingleton<VacunaDataProvider>.GetInstance().Get(vacunaId);
            _vacunas.Add(new ConsultaVacuna
            {
                ConsultaId = _consulta == null ? 0 : _consulta.Id,
                Vacuna = vacuna,
                Notas = textEdit_Notas.Text.Trim()
            });

            lue_Vacuna.EditValue = null;
            textEdit_Notas.Text = string.Empty;

            GlobalModifiedData = true;
            ShowVacunas();
        }

        private void EliminarVacuna()
        {
            var row = gridView_Vacunas.GetDataRow(gridView_Vacunas.FocusedRowHandle);
            if (row == null) return;

            // Removal happens without a confirmation prompt.
            var indice = Convert.ToInt32(row["INDICE"]);
            var item = _vacunas[indice];
            // A pending entry is dropped from the list, shifting later positions, and ShowVacunas
            // right after renumbers INDICE. A stored one is only marked so Save removes it.
            if (item.Id == 0)
                _vacunas.RemoveAt(indice);
            else
                item.IsDeleted = 1;

            GlobalModifiedData = true;
            ShowVacunas();
        }
        #endregion

        #region Events
        private void BtnAgregarClick(object sender, EventArgs e)
        {
            AgregarVacuna();
        }

        private void BtnEliminarClick(object sender, EventArgs e)
        {
            EliminarVacuna();
        }
        #endregion
    }
}
