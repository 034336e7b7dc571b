namespace CV.Interface.Controls.Consultas
{
    partial class CtrlConsultaEvaluacion
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.groupControl_Diagnostico = new DevExpress.XtraEditors.GroupControl();
            this.memoEdit_Diagnostico = new DevExpress.XtraEditors.MemoEdit();
            this.groupControl_Tratamiento = new DevExpress.XtraEditors.GroupControl();
            this.memoEdit_Tratamiento = new DevExpress.XtraEditors.MemoEdit();
            this.groupControl_Medicamentos = new DevExpress.XtraEditors.GroupControl();
            this.labelControl_Medicamento = new DevExpress.XtraEditors.LabelControl();
            this.lue_Medicamento = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl_Dosis = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Dosis = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_ObservacionesMedicamento = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_ObservacionesMedicamento = new DevExpress.XtraEditors.TextEdit();
            this.gridControl_Medicamentos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Medicamentos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btn_AgregarMedicamento = new DevExpress.XtraEditors.SimpleButton();
            this.btn_EliminarMedicamento = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl_Terapeutica = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit_SplitRecetas = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit_Receta = new DevExpress.XtraEditors.ComboBoxEdit();
            this.memoEdit_Terapeutica = new DevExpress.XtraEditors.MemoEdit();
            this.groupControl_Observaciones = new DevExpress.XtraEditors.GroupControl();
            this.memoEdit_Observaciones = new DevExpress.XtraEditors.MemoEdit();
            this.groupControl_Notas = new DevExpress.XtraEditors.GroupControl();
            this.memoEdit_Notas = new DevExpress.XtraEditors.MemoEdit();
            this.groupControl_Diagnostico.SuspendLayout();
            this.groupControl_Tratamiento.SuspendLayout();
            this.groupControl_Medicamentos.SuspendLayout();
            this.groupControl_Terapeutica.SuspendLayout();
            this.groupControl_Observaciones.SuspendLayout();
            this.groupControl_Notas.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl_Diagnostico
            // 
            this.groupControl_Diagnostico.Controls.Add(this.memoEdit_Diagnostico);
            this.groupControl_Diagnostico.Location = new System.Drawing.Point(8, 8);
            this.groupControl_Diagnostico.Name = "groupControl_Diagnostico";
            this.groupControl_Diagnostico.Size = new System.Drawing.Size(400, 110);
            this.groupControl_Diagnostico.TabIndex = 0;
            this.groupControl_Diagnostico.Text = "Diagnóstico";
            // 
            // memoEdit_Diagnostico
            // 
            this.memoEdit_Diagnostico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit_Diagnostico.Name = "memoEdit_Diagnostico";
            this.memoEdit_Diagnostico.Properties.MaxLength = 2000;
            this.memoEdit_Diagnostico.TabIndex = 0;
            this.memoEdit_Diagnostico.EditValueChanged += new System.EventHandler(this.EditValueChangedModified);
            // 
            // groupControl_Tratamiento
            // 
            this.groupControl_Tratamiento.Controls.Add(this.memoEdit_Tratamiento);
            this.groupControl_Tratamiento.Location = new System.Drawing.Point(414, 8);
            this.groupControl_Tratamiento.Name = "groupControl_Tratamiento";
            this.groupControl_Tratamiento.Size = new System.Drawing.Size(400, 110);
            this.groupControl_Tratamiento.TabIndex = 1;
            this.groupControl_Tratamiento.Text = "Tratamiento";
            // 
            // memoEdit_Tratamiento
            // 
            this.memoEdit_Tratamiento.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit_Tratamiento.Name = "memoEdit_Tratamiento";
            this.memoEdit_Tratamiento.Properties.MaxLength = 2000;
            this.memoEdit_Tratamiento.TabIndex = 0;
            this.memoEdit_Tratamiento.EditValueChanged += new System.EventHandler(this.EditValueChangedModified);
            // 
            // groupControl_Medicamentos
            // 
            this.groupControl_Medicamentos.Controls.Add(this.btn_EliminarMedicamento);
            this.groupControl_Medicamentos.Controls.Add(this.btn_AgregarMedicamento);
            this.groupControl_Medicamentos.Controls.Add(this.gridControl_Medicamentos);
            this.groupControl_Medicamentos.Controls.Add(this.textEdit_ObservacionesMedicamento);
            this.groupControl_Medicamentos.Controls.Add(this.labelControl_ObservacionesMedicamento);
            this.groupControl_Medicamentos.Controls.Add(this.textEdit_Dosis);
            this.groupControl_Medicamentos.Controls.Add(this.labelControl_Dosis);
            this.groupControl_Medicamentos.Controls.Add(this.lue_Medicamento);
            this.groupControl_Medicamentos.Controls.Add(this.labelControl_Medicamento);
            this.groupControl_Medicamentos.Location = new System.Drawing.Point(8, 124);
            this.groupControl_Medicamentos.Name = "groupControl_Medicamentos";
            this.groupControl_Medicamentos.Size = new System.Drawing.Size(806, 170);
            this.groupControl_Medicamentos.TabIndex = 2;
            this.groupControl_Medicamentos.Text = "Medicamentos";
            // 
            // labelControl_Medicamento
            // 
            this.labelControl_Medicamento.Location = new System.Drawing.Point(10, 29);
            this.labelControl_Medicamento.Name = "labelControl_Medicamento";
            this.labelControl_Medicamento.Size = new System.Drawing.Size(70, 13);
            this.labelControl_Medicamento.Text = "Medicamento";
            // 
            // lue_Medicamento
            // 
            this.lue_Medicamento.Location = new System.Drawing.Point(85, 26);
            this.lue_Medicamento.Name = "lue_Medicamento";
            this.lue_Medicamento.Properties.NullText = "";
            this.lue_Medicamento.Size = new System.Drawing.Size(200, 20);
            this.lue_Medicamento.TabIndex = 0;
            // 
            // labelControl_Dosis
            // 
            this.labelControl_Dosis.Location = new System.Drawing.Point(295, 29);
            this.labelControl_Dosis.Name = "labelControl_Dosis";
            this.labelControl_Dosis.Size = new System.Drawing.Size(35, 13);
            this.labelControl_Dosis.Text = "Dosis";
            // 
            // textEdit_Dosis
            // 
            this.textEdit_Dosis.Location = new System.Drawing.Point(335, 26);
            this.textEdit_Dosis.Name = "textEdit_Dosis";
            this.textEdit_Dosis.Properties.MaxLength = 200;
            this.textEdit_Dosis.Size = new System.Drawing.Size(170, 20);
            this.textEdit_Dosis.TabIndex = 1;
            // 
            // labelControl_ObservacionesMedicamento
            // 
            this.labelControl_ObservacionesMedicamento.Location = new System.Drawing.Point(512, 29);
            this.labelControl_ObservacionesMedicamento.Name = "labelControl_ObservacionesMedicamento";
            this.labelControl_ObservacionesMedicamento.Size = new System.Drawing.Size(80, 13);
            this.labelControl_ObservacionesMedicamento.Text = "Observaciones";
            // 
            // textEdit_ObservacionesMedicamento
            // 
            this.textEdit_ObservacionesMedicamento.Location = new System.Drawing.Point(597, 26);
            this.textEdit_ObservacionesMedicamento.Name = "textEdit_ObservacionesMedicamento";
            this.textEdit_ObservacionesMedicamento.Properties.MaxLength = 200;
            this.textEdit_ObservacionesMedicamento.Size = new System.Drawing.Size(200, 20);
            this.textEdit_ObservacionesMedicamento.TabIndex = 2;
            // 
            // gridControl_Medicamentos
            // 
            this.gridControl_Medicamentos.Location = new System.Drawing.Point(10, 52);
            this.gridControl_Medicamentos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Medicamentos});
            this.gridControl_Medicamentos.Name = "gridControl_Medicamentos";
            this.gridControl_Medicamentos.MainView = this.gridView_Medicamentos;
            this.gridControl_Medicamentos.Size = new System.Drawing.Size(660, 110);
            this.gridControl_Medicamentos.TabIndex = 3;
            // 
            // gridView_Medicamentos
            // 
            this.gridView_Medicamentos.Name = "gridView_Medicamentos";
            this.gridView_Medicamentos.GridControl = this.gridControl_Medicamentos;
            this.gridView_Medicamentos.OptionsBehavior.Editable = false;
            this.gridView_Medicamentos.OptionsView.ShowGroupPanel = false;
            // 
            // btn_AgregarMedicamento
            // 
            this.btn_AgregarMedicamento.Location = new System.Drawing.Point(677, 52);
            this.btn_AgregarMedicamento.Name = "btn_AgregarMedicamento";
            this.btn_AgregarMedicamento.Size = new System.Drawing.Size(120, 30);
            this.btn_AgregarMedicamento.TabIndex = 4;
            this.btn_AgregarMedicamento.Text = "Agregar";
            this.btn_AgregarMedicamento.Click += new System.EventHandler(this.BtnAgregarMedicamentoClick);
            // 
            // btn_EliminarMedicamento
            // 
            this.btn_EliminarMedicamento.Location = new System.Drawing.Point(677, 88);
            this.btn_EliminarMedicamento.Name = "btn_EliminarMedicamento";
            this.btn_EliminarMedicamento.Size = new System.Drawing.Size(120, 30);
            this.btn_EliminarMedicamento.TabIndex = 5;
            this.btn_EliminarMedicamento.Text = "Eliminar";
            this.btn_EliminarMedicamento.Click += new System.EventHandler(this.BtnEliminarMedicamentoClick);
            // 
            // groupControl_Terapeutica
            // 
            this.groupControl_Terapeutica.Controls.Add(this.memoEdit_Terapeutica);
            this.groupControl_Terapeutica.Controls.Add(this.comboBoxEdit_Receta);
            this.groupControl_Terapeutica.Controls.Add(this.checkEdit_SplitRecetas);
            this.groupControl_Terapeutica.Location = new System.Drawing.Point(8, 300);
            this.groupControl_Terapeutica.Name = "groupControl_Terapeutica";
            this.groupControl_Terapeutica.Size = new System.Drawing.Size(400, 190);
            this.groupControl_Terapeutica.TabIndex = 3;
            this.groupControl_Terapeutica.Text = "Terapéutica (Receta)";
            // 
            // checkEdit_SplitRecetas
            // 
            this.checkEdit_SplitRecetas.Location = new System.Drawing.Point(10, 24);
            this.checkEdit_SplitRecetas.Name = "checkEdit_SplitRecetas";
            this.checkEdit_SplitRecetas.Size = new System.Drawing.Size(190, 20);
            this.checkEdit_SplitRecetas.TabIndex = 0;
            this.checkEdit_SplitRecetas.Text = "Dividir en varias recetas";
            this.checkEdit_SplitRecetas.CheckedChanged += new System.EventHandler(this.CheckEditSplitRecetasCheckedChanged);
            // 
            // comboBoxEdit_Receta
            // 
            this.comboBoxEdit_Receta.Location = new System.Drawing.Point(250, 24);
            this.comboBoxEdit_Receta.Name = "comboBoxEdit_Receta";
            this.comboBoxEdit_Receta.Properties.Items.AddRange(new object[] { "Receta 1", "Receta 2", "Receta 3", "Receta 4", "Receta 5" });
            this.comboBoxEdit_Receta.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Receta.Size = new System.Drawing.Size(140, 20);
            this.comboBoxEdit_Receta.TabIndex = 1;
            this.comboBoxEdit_Receta.SelectedIndexChanged += new System.EventHandler(this.ComboBoxEditRecetaSelectedIndexChanged);
            // 
            // memoEdit_Terapeutica
            // 
            this.memoEdit_Terapeutica.Location = new System.Drawing.Point(10, 50);
            this.memoEdit_Terapeutica.Name = "memoEdit_Terapeutica";
            this.memoEdit_Terapeutica.Properties.MaxLength = 2000;
            this.memoEdit_Terapeutica.Size = new System.Drawing.Size(380, 132);
            this.memoEdit_Terapeutica.TabIndex = 2;
            this.memoEdit_Terapeutica.EditValueChanged += new System.EventHandler(this.EditValueChangedModified);
            // 
            // groupControl_Observaciones
            // 
            this.groupControl_Observaciones.Controls.Add(this.memoEdit_Observaciones);
            this.groupControl_Observaciones.Location = new System.Drawing.Point(414, 300);
            this.groupControl_Observaciones.Name = "groupControl_Observaciones";
            this.groupControl_Observaciones.Size = new System.Drawing.Size(400, 90);
            this.groupControl_Observaciones.TabIndex = 4;
            this.groupControl_Observaciones.Text = "Observaciones";
            // 
            // memoEdit_Observaciones
            // 
            this.memoEdit_Observaciones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit_Observaciones.Name = "memoEdit_Observaciones";
            this.memoEdit_Observaciones.Properties.MaxLength = 2000;
            this.memoEdit_Observaciones.TabIndex = 0;
            this.memoEdit_Observaciones.EditValueChanged += new System.EventHandler(this.EditValueChangedModified);
            // 
            // groupControl_Notas
            // 
            this.groupControl_Notas.Controls.Add(this.memoEdit_Notas);
            this.groupControl_Notas.Location = new System.Drawing.Point(414, 396);
            this.groupControl_Notas.Name = "groupControl_Notas";
            this.groupControl_Notas.Size = new System.Drawing.Size(400, 94);
            this.groupControl_Notas.TabIndex = 5;
            this.groupControl_Notas.Text = "Notas (privadas, no se imprimen)";
            // 
            // memoEdit_Notas
            // 
            this.memoEdit_Notas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit_Notas.Name = "memoEdit_Notas";
            this.memoEdit_Notas.Properties.MaxLength = 2000;
            this.memoEdit_Notas.TabIndex = 0;
            this.memoEdit_Notas.EditValueChanged += new System.EventHandler(this.EditValueChangedModified);
            // 
            // CtrlConsultaEvaluacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.groupControl_Notas);
            this.Controls.Add(this.groupControl_Observaciones);
            this.Controls.Add(this.groupControl_Terapeutica);
            this.Controls.Add(this.groupControl_Medicamentos);
            this.Controls.Add(this.groupControl_Tratamiento);
            this.Controls.Add(this.groupControl_Diagnostico);
            this.Name = "CtrlConsultaEvaluacion";
            this.Size = new System.Drawing.Size(822, 498);
            this.groupControl_Diagnostico.ResumeLayout(false);
            this.groupControl_Tratamiento.ResumeLayout(false);
            this.groupControl_Medicamentos.ResumeLayout(false);
            this.groupControl_Terapeutica.ResumeLayout(false);
            this.groupControl_Observaciones.ResumeLayout(false);
            this.groupControl_Notas.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl_Diagnostico;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Diagnostico;
        private DevExpress.XtraEditors.GroupControl groupControl_Tratamiento;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Tratamiento;
        private DevExpress.XtraEditors.GroupControl groupControl_Medicamentos;
        private DevExpress.XtraEditors.LabelControl labelControl_Medicamento;
        private DevExpress.XtraEditors.LookUpEdit lue_Medicamento;
        private DevExpress.XtraEditors.LabelControl labelControl_Dosis;
        private DevExpress.XtraEditors.TextEdit textEdit_Dosis;
        private DevExpress.XtraEditors.LabelControl labelControl_ObservacionesMedicamento;
        private DevExpress.XtraEditors.TextEdit textEdit_ObservacionesMedicamento;
        private DevExpress.XtraGrid.GridControl gridControl_Medicamentos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Medicamentos;
        private DevExpress.XtraEditors.SimpleButton btn_AgregarMedicamento;
        private DevExpress.XtraEditors.SimpleButton btn_EliminarMedicamento;
        private DevExpress.XtraEditors.GroupControl groupControl_Terapeutica;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SplitRecetas;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Receta;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Terapeutica;
        private DevExpress.XtraEditors.GroupControl groupControl_Observaciones;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observaciones;
        private DevExpress.XtraEditors.GroupControl groupControl_Notas;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Notas;
    }
}
