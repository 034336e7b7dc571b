/*
 * Antecedentes heredo familiares of the patient's history (HistoriaBasica.Antecedentes.HeredoFamiliar):
 * a list of diseases, each with the relative who had it, and free observations. The disease and
 * relative lists are the program's lookup lists; any text can also be typed. Like CtrlObstetricos,
 * it loads from and writes into the patient object that CtrlAntecedentes hands it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CV.Core.Entities;
using Listado = CV.Core.Enums.Listado;
using CV.Services;

namespace CV.Interface.Controls.Pacientes.Antecedentes
{
    /// <summary>
    /// Keeps its own copy of the disease list and a modified flag. The patient object only changes
    /// when GetAntecedentes is called.
    /// </summary>
    public class CtrHeredoFamiliares : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Read by the caller to detect unsaved changes. Adding, deleting or editing the
        /// observations sets it; CtrlAntecedentesInit, LoadAntecedentes and GetAntecedentes clear
        /// it.
        /// </summary>
        public bool GlobalModifiedData;
        
        /// <summary>
        /// Must be set through CtrlAntecedentesInit before LoadAntecedentes or GetAntecedentes,
        /// because both read HistoriaBasica.Antecedentes.HeredoFamiliar from it without a null
        /// check.
        /// </summary>
        Paciente _paciente;
        /// <summary>
        /// Working copy of the disease list; GetAntecedentes writes it back into the patient.
        /// </summary>
        List<EnfermedadHeredoFamiliar> _enfermedades = new List<EnfermedadHeredoFamiliar>();

        #region Windows Form Designer generated code

        public CtrHeredoFamiliares()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.label_Enfermedad = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Enfermedad = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label_Familiar = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Familiar = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btn_Agregar = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Eliminar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Enfermedades = new DevExpress.XtraGrid.GridControl();
            this.gridView_Enfermedades = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.label_Observaciones = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Observaciones = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Enfermedad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Familiar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Enfermedades)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Enfermedades)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observaciones.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.AutoScroll = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.label_Enfermedad);
            this.panelControl1.Controls.Add(this.comboBoxEdit_Enfermedad);
            this.panelControl1.Controls.Add(this.label_Familiar);
            this.panelControl1.Controls.Add(this.comboBoxEdit_Familiar);
            this.panelControl1.Controls.Add(this.btn_Agregar);
            this.panelControl1.Controls.Add(this.btn_Eliminar);
            this.panelControl1.Controls.Add(this.gridControl_Enfermedades);
            this.panelControl1.Controls.Add(this.label_Observaciones);
            this.panelControl1.Controls.Add(this.memoEdit_Observaciones);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(2, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(437, 445);
            this.panelControl1.TabIndex = 0;
            // 
            // label_Enfermedad
            // 
            this.label_Enfermedad.Location = new System.Drawing.Point(10, 11);
            this.label_Enfermedad.Name = "label_Enfermedad";
            this.label_Enfermedad.Size = new System.Drawing.Size(64, 13);
            this.label_Enfermedad.TabIndex = 0;
            this.label_Enfermedad.Text = "Enfermedad";
            // 
            // comboBoxEdit_Enfermedad
            // 
            this.comboBoxEdit_Enfermedad.Location = new System.Drawing.Point(80, 8);
            this.comboBoxEdit_Enfermedad.Name = "comboBoxEdit_Enfermedad";
            this.comboBoxEdit_Enfermedad.Size = new System.Drawing.Size(250, 20);
            this.comboBoxEdit_Enfermedad.TabIndex = 1;
            // 
            // label_Familiar
            // 
            this.label_Familiar.Location = new System.Drawing.Point(10, 35);
            this.label_Familiar.Name = "label_Familiar";
            this.label_Familiar.Size = new System.Drawing.Size(64, 13);
            this.label_Familiar.TabIndex = 2;
            this.label_Familiar.Text = "Familiar";
            // 
            // comboBoxEdit_Familiar
            // 
            this.comboBoxEdit_Familiar.Location = new System.Drawing.Point(80, 32);
            this.comboBoxEdit_Familiar.Name = "comboBoxEdit_Familiar";
            this.comboBoxEdit_Familiar.Size = new System.Drawing.Size(250, 20);
            this.comboBoxEdit_Familiar.TabIndex = 3;
            // 
            // btn_Agregar
            // 
            this.btn_Agregar.Location = new System.Drawing.Point(336, 6);
            this.btn_Agregar.Name = "btn_Agregar";
            this.btn_Agregar.Size = new System.Drawing.Size(90, 26);
            this.btn_Agregar.TabIndex = 4;
            this.btn_Agregar.Text = "Agregar";
            this.btn_Agregar.Click += new System.EventHandler(this.BtnAgregarClick);
            // 
            // btn_Eliminar
            // 
            this.btn_Eliminar.Location = new System.Drawing.Point(336, 32);
            this.btn_Eliminar.Name = "btn_Eliminar";
            this.btn_Eliminar.Size = new System.Drawing.Size(90, 26);
            this.btn_Eliminar.TabIndex = 5;
            this.btn_Eliminar.Text = "Eliminar";
            this.btn_Eliminar.Click += new System.EventHandler(this.BtnEliminarClick);
            // 
            // gridControl_Enfermedades
            // 
            this.gridControl_Enfermedades.Location = new System.Drawing.Point(10, 64);
            this.gridControl_Enfermedades.MainView = this.gridView_Enfermedades;
            this.gridControl_Enfermedades.Name = "gridControl_Enfermedades";
            this.gridControl_Enfermedades.Size = new System.Drawing.Size(416, 220);
            this.gridControl_Enfermedades.TabIndex = 6;
            this.gridControl_Enfermedades.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Enfermedades});
            // 
            // gridView_Enfermedades
            // 
            this.gridView_Enfermedades.GridControl = this.gridControl_Enfermedades;
            this.gridView_Enfermedades.Name = "gridView_Enfermedades";
            this.gridView_Enfermedades.OptionsBehavior.Editable = false;
            this.gridView_Enfermedades.OptionsView.ShowGroupPanel = false;
            // 
            // label_Observaciones
            // 
            this.label_Observaciones.Location = new System.Drawing.Point(10, 290);
            this.label_Observaciones.Name = "label_Observaciones";
            this.label_Observaciones.Size = new System.Drawing.Size(416, 13);
            this.label_Observaciones.TabIndex = 7;
            this.label_Observaciones.Text = "Observaciones";
            // 
            // memoEdit_Observaciones
            // 
            this.memoEdit_Observaciones.Location = new System.Drawing.Point(10, 306);
            this.memoEdit_Observaciones.Name = "memoEdit_Observaciones";
            this.memoEdit_Observaciones.Properties.MaxLength = 1000;
            this.memoEdit_Observaciones.Size = new System.Drawing.Size(416, 130);
            this.memoEdit_Observaciones.TabIndex = 8;
            this.memoEdit_Observaciones.EditValueChanged += new System.EventHandler(this.EditorEditValueChanged);
            // 
            // CtrHeredoFamiliares
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Name = "CtrHeredoFamiliares";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(441, 449);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Enfermedad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Familiar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Enfermedades)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Enfermedades)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observaciones.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public void CtrlAntecedentesInit(Paciente paciente)
        {
            _paciente = paciente;

            // The lookup lists are filled before the stored entries are shown. The flag is cleared
            // last so that loading the data does not count as an edit.
            LoadListados();
            LoadAntecedentes();

            GlobalModifiedData = false;
        }

        /// <summary>
        /// The disease and relative lists come from the program's editable lookup lists.
        /// </summary>
        private void LoadListados()
        {
            var listadoService = new ListadoService();
            FillCombo(comboBoxEdit_Enfermedad, listadoService.GetListado(Listado.ListadoFamiliarHeredo));
            FillCombo(comboBoxEdit_Familiar, listadoService.GetListado(Listado.ListadoFamiliarAntecedente));
        }

        private static void FillCombo(DevExpress.XtraEditors.ComboBoxEdit combo, DataSet dataSet)
        {
            // EndUpdate sits in the finally block so the items list leaves update mode even on the
            // early return for a missing table.
            var items = combo.Properties.Items;
            items.BeginUpdate();
            try
            {
                items.Clear();
                var table = dataSet.Tables["TABLE"];
                // The items are cleared before this check, so a DataSet without a "TABLE" table
                // leaves the combo empty rather than keeping old entries.
                if (table == null) return;
                foreach (DataRow row in table.Rows)
                {
                    items.Add(row["DESCRIPCION"].ToString());
                }
            }
            finally
            {
                items.EndUpdate();
            }
        }

        public AntecedenteHeroFamiliar GetAntecedentes()
        {
            // Writes into the patient's own object and returns that same instance, so the patient
            // is changed even if the caller ignores the result.
            AntecedenteHeroFamiliar objReturn = _paciente.HistoriaBasica.Antecedentes.HeredoFamiliar;

            // Copies each entry, so later adds or deletes in this control do not alter the list
            // just stored in the patient.
            objReturn.Enfermedades = _enfermedades.Select(x => new EnfermedadHeredoFamiliar { Enfermedad = x.Enfermedad, Familiar = x.Familiar }).ToList();
            objReturn.Observaciones = memoEdit_Observaciones.Text;

            GlobalModifiedData = false;
            return objReturn;
        }

        public void LoadAntecedentes()
        {
            AntecedenteHeroFamiliar antece = _paciente.HistoriaBasica.Antecedentes.HeredoFamiliar;

            // Works on copies, so deleting here leaves the patient untouched until
            // GetAntecedentes; a null list loads as empty.
            _enfermedades = (antece.Enfermedades ?? new List<EnfermedadHeredoFamiliar>())
                .Select(x => new EnfermedadHeredoFamiliar { Enfermedad = x.Enfermedad, Familiar = x.Familiar })
                .ToList();
            ShowEnfermedades();
            // Setting Text raises EditValueChanged, which sets the flag to true; this is why the
            // flag is reset on the next line.
            memoEdit_Observaciones.Text = antece.Observaciones;

            GlobalModifiedData = false;
        }

        private void ShowEnfermedades()
        {
            // The table is rebuilt after every change, so INDICE always runs 0..Count-1 and
            // matches the list position. For example, with entries 0, 1 and 2, deleting 1 rebuilds
            // the table as 0 and 1.
            var table = new DataTable("ENFERMEDADES");
            table.Columns.Add("INDICE", typeof(int));
            table.Columns.Add("ENFERMEDAD", typeof(string));
            table.Columns.Add("FAMILIAR", typeof(string));
            for (var i = 0; i < _enfermedades.Count; i++)
            {
                table.Rows.Add(i, _enfermedades[i].Enfermedad, _enfermedades[i].Familiar);
            }

            gridControl_Enfermedades.DataSource = table;
            // The check guards against the column not having been generated; when it exists it is
            // hidden because it only maps rows back to the list.
            if (gridView_Enfermedades.Columns["INDICE"] != null)
                gridView_Enfermedades.Columns["INDICE"].Visible = false;
        }

        private void BtnAgregarClick(object sender, EventArgs e)
        {
            var enfermedad = (comboBoxEdit_Enfermedad.Text ?? string.Empty).Trim();
            var familiar = (comboBoxEdit_Familiar.Text ?? string.Empty).Trim();

            // Only the disease is required; an empty relative is stored as an empty string.
            if (enfermedad == string.Empty)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Seleccione ó escriba la enfermedad.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            _enfermedades.Add(new EnfermedadHeredoFamiliar { Enfermedad = enfermedad, Familiar = familiar });
            comboBoxEdit_Enfermedad.Text = string.Empty;
            comboBoxEdit_Familiar.Text = string.Empty;
            ShowEnfermedades();
            GlobalModifiedData = true;
        }

        private void BtnEliminarClick(object sender, EventArgs e)
        {
            // Returns null when no row is focused, for example on an empty grid, so the button
            // does nothing.
            var row = gridView_Enfermedades.GetDataRow(gridView_Enfermedades.FocusedRowHandle);
            if (row == null) return;

            // Removes by the stored INDICE rather than by row handle, so it hits the right entry
            // even if the grid's row order differs from the list.
            _enfermedades.RemoveAt(Convert.ToInt32(row["INDICE"]));
            ShowEnfermedades();
            GlobalModifiedData = true;
        }

        /// <summary>
        /// Only the observations memo is wired to this handler; combo edits alone do not mark the
        /// control modified.
        /// </summary>
        private void EditorEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl label_Enfermedad;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Enfermedad;
        private DevExpress.XtraEditors.LabelControl label_Familiar;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Familiar;
        private DevExpress.XtraEditors.SimpleButton btn_Agregar;
        private DevExpress.XtraEditors.SimpleButton btn_Eliminar;
        private DevExpress.XtraGrid.GridControl gridControl_Enfermedades;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Enfermedades;
        private DevExpress.XtraEditors.LabelControl label_Observaciones;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observaciones;
    }
}
