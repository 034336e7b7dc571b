namespace CV.Interface.Controls.Pacientes
{
    partial class CtrlInterrogatorio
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
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.label_SistemasGenerales = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_SistemasGenerales = new DevExpress.XtraEditors.MemoEdit();
            this.label_Respiratorio = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Respiratorio = new DevExpress.XtraEditors.MemoEdit();
            this.label_Cardiovascular = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Cardiovascular = new DevExpress.XtraEditors.MemoEdit();
            this.label_Digestivo = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Digestivo = new DevExpress.XtraEditors.MemoEdit();
            this.label_Urinario = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Urinario = new DevExpress.XtraEditors.MemoEdit();
            this.label_Reproductor = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Reproductor = new DevExpress.XtraEditors.MemoEdit();
            this.label_Mamas = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Mamas = new DevExpress.XtraEditors.MemoEdit();
            this.label_Endocrino = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Endocrino = new DevExpress.XtraEditors.MemoEdit();
            this.label_Hemolinfatico = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Hemolinfatico = new DevExpress.XtraEditors.MemoEdit();
            this.label_SistemaNervioso = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_SistemaNervioso = new DevExpress.XtraEditors.MemoEdit();
            this.label_MusculoEsqueletico = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_MusculoEsqueletico = new DevExpress.XtraEditors.MemoEdit();
            this.label_PielAnexos = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_PielAnexos = new DevExpress.XtraEditors.MemoEdit();
            this.label_Notas = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Notas = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_SistemasGenerales.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Respiratorio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Cardiovascular.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Digestivo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Urinario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Reproductor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Mamas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Endocrino.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Hemolinfatico.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_SistemaNervioso.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_MusculoEsqueletico.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_PielAnexos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Notas.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.AutoScroll = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.label_SistemasGenerales);
            this.panelControl1.Controls.Add(this.memoEdit_SistemasGenerales);
            this.panelControl1.Controls.Add(this.label_Respiratorio);
            this.panelControl1.Controls.Add(this.memoEdit_Respiratorio);
            this.panelControl1.Controls.Add(this.label_Cardiovascular);
            this.panelControl1.Controls.Add(this.memoEdit_Cardiovascular);
            this.panelControl1.Controls.Add(this.label_Digestivo);
            this.panelControl1.Controls.Add(this.memoEdit_Digestivo);
            this.panelControl1.Controls.Add(this.label_Urinario);
            this.panelControl1.Controls.Add(this.memoEdit_Urinario);
            this.panelControl1.Controls.Add(this.label_Reproductor);
            this.panelControl1.Controls.Add(this.memoEdit_Reproductor);
            this.panelControl1.Controls.Add(this.label_Mamas);
            this.panelControl1.Controls.Add(this.memoEdit_Mamas);
            this.panelControl1.Controls.Add(this.label_Endocrino);
            this.panelControl1.Controls.Add(this.memoEdit_Endocrino);
            this.panelControl1.Controls.Add(this.label_Hemolinfatico);
            this.panelControl1.Controls.Add(this.memoEdit_Hemolinfatico);
            this.panelControl1.Controls.Add(this.label_SistemaNervioso);
            this.panelControl1.Controls.Add(this.memoEdit_SistemaNervioso);
            this.panelControl1.Controls.Add(this.label_MusculoEsqueletico);
            this.panelControl1.Controls.Add(this.memoEdit_MusculoEsqueletico);
            this.panelControl1.Controls.Add(this.label_PielAnexos);
            this.panelControl1.Controls.Add(this.memoEdit_PielAnexos);
            this.panelControl1.Controls.Add(this.label_Notas);
            this.panelControl1.Controls.Add(this.memoEdit_Notas);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(2, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1110, 590);
            this.panelControl1.TabIndex = 0;
            // 
            // label_SistemasGenerales
            // 
            this.label_SistemasGenerales.Location = new System.Drawing.Point(10, 8);
            this.label_SistemasGenerales.Name = "label_SistemasGenerales";
            this.label_SistemasGenerales.Size = new System.Drawing.Size(520, 13);
            this.label_SistemasGenerales.TabIndex = 0;
            this.label_SistemasGenerales.Text = "Síntomas Generales";
            // 
            // memoEdit_SistemasGenerales
            // 
            this.memoEdit_SistemasGenerales.Location = new System.Drawing.Point(10, 24);
            this.memoEdit_SistemasGenerales.Name = "memoEdit_SistemasGenerales";
            this.memoEdit_SistemasGenerales.Size = new System.Drawing.Size(520, 70);
            this.memoEdit_SistemasGenerales.TabIndex = 1;
            this.memoEdit_SistemasGenerales.EditValueChanged += new System.EventHandler(this.MemoEditEditValueChanged);
            // 
            // label_Respiratorio
            // 
            this.label_Respiratorio.Location = new System.Drawing.Point(550, 8);
            this.label_Respiratorio.Name = "label_Respiratorio";
            this.label_Respiratorio.Size = new System.Drawing.Size(520, 13);
            this.label_Respiratorio.TabIndex = 2;
            this.label_Respiratorio.Text = "Aparato Respiratorio";
            // 
            // memoEdit_Respiratorio
            // 
            this.memoEdit_Respiratorio.Location = new System.Drawing.Point(550, 24);
            this.memoEdit_Respiratorio.Name = "memoEdit_Respiratorio";
            this.memoEdit_Respiratorio.Size = new System.Drawing.Size(520, 70);
            this.memoEdit_Respiratorio.TabIndex = 3;
            this.memoEdit_Respiratorio.EditValueChanged += new System.EventHandler(this.MemoEditEditValueChanged);
            // 
            // label_Cardiovascular
            // 
            this.label_Cardiovascular.Location = new System.Drawing.Point(10, 104);
            this.label_Cardiovascular.Name = "label_Cardiovascular";
            this.label_Cardiovascular.Size = new System.Drawing.Size(520, 13);
            this.label_Cardiovascular.TabIndex = 4;
            this.label_Cardiovascular.Text = "Aparato Cardiovascular";
            // 
            // memoEdit_Cardiovascular
            // 
            this.memoEdit_Cardiovascular.Location = new System.Drawing.Point(10, 120);
            this.memoEdit_Cardiovascular.Name = "memoEdit_Cardiovascular";
            this.memoEdit_Cardiovascular.Size = new System.Drawing.Size(520, 70);
            this.memoEdit_Cardiovascular.TabIndex = 5;
            this.memoEdit_Cardiovascular.EditValueChanged += new System.EventHandler(this.MemoEditEditValueChanged);
            // 
            // label_Digestivo
            // 
            this.label_Digestivo.Location = new System.Drawing.Point(550, 104);
            this.label_Digestivo.Name = "label_Digestivo";
            this.label_Digestivo.Size = new System.Drawing.Size(520, 13);
            this.label_Digestivo.TabIndex = 6;
            this.label_Digestivo.Text = "Aparato Digestivo";
            // 
            // memoEdit_Digestivo
            // 
            this.memoEdit_Digestivo.Location = new System.Drawing.Point(550, 120);
            this.memoEdit_Digestivo.Name = "memoEdit_Digestivo";
            this.memoEdit_Digestivo.Size = new System.Drawing.Size(520, 70);
            this.memoEdit_Digestivo.TabIndex = 7;
            this.memoEdit_Digestivo.EditValueChanged += new System.EventHandler(this.MemoEditEditValueChanged);
            // 
            // label_Urinario
            // 
            this.label_Urinario.Location = new System.Drawing.Point(10, 200);
            this.label_Urinario.Name = "label_Urinario";
            this.label_Urinario.Size = new System.Drawing.Size(520, 13);
            this.label_Urinario.TabIndex = 8;
            this.label_Urinario.Text = "Aparato Urinario";
            // 
            // memoEdit_Urinario
            // 
            this.memoEdit_Urinario.Location = new System.Drawing.Point(10, 216);
            this.memoEdit_Urinario.Name = "memoEdit_Urinario";
            this.memoEdit_Urinario.Size = new System.Drawing.Size(520, 70);
            this.memoEdit_Urinario.TabIndex = 9;
            this.memoEdit_Urinario.EditValueChanged += new System.EventHandler(this.MemoEditEditValueChanged);
            // 
            // label_Reproductor
            // 
            this.label_Reproductor.Location = new System.Drawing.Point(550, 200);
            this.label_Reproductor.Name = "label_Reproductor";
            this.label_Reproductor.Size = new System.Drawing.Size(520, 13);
            this.label_Reproductor.TabIndex = 10;
            this.label_Reproductor.Text = "Aparato Reproductor";
            // 
            // memoEdit_Reproductor
            // 
            this.memoEdit_Reproductor.Location = new System.Drawing.Point(550, 216);
            this.memoEdit_Reproductor.Name = "memoEdit_Reproductor";
            this.memoEdit_Reproductor.Size = new System.Drawing.Size(520, 70);
            this.memoEdit_Reproductor.TabIndex = 11;
            this.memoEdit_Reproductor.EditValueChanged += new System.EventHandler(this.MemoEditEditValueChanged);
            // 
            // label_Mamas
            // 
            this.label_Mamas.Location = new System.Drawing.Point(10, 296);
            this.label_Mamas.Name = "label_Mamas";
            this.label_Mamas.Size = new System.Drawing.Size(520, 13);
            this.label_Mamas.TabIndex = 12;
            this.label_Mamas.Text = "Mamas";
            // 
            // memoEdit_Mamas
            // 
            this.memoEdit_Mamas.Location = new System.Drawing.Point(10, 312);
            this.memoEdit_Mamas.Name = "memoEdit_Mamas";
            this.memoEdit_Mamas.Size = new System.Drawing.Size(520, 70);
            this.memoEdit_Mamas.TabIndex = 13;
            this.memoEdit_Mamas.EditValueChanged += new System.EventHandler(this.MemoEditEditValueChanged);
            // 
            // label_Endocrino
            // 
            this.label_Endocrino.Location = new System.Drawing.Point(550, 296);
            this.label_Endocrino.Name = "label_Endocrino";
            this.label_Endocrino.Size = new System.Drawing.Size(520, 13);
            this.label_Endocrino.TabIndex = 14;
            this.label_Endocrino.Text = "Sistema Endocrino";
            // 
            // memoEdit_Endocrino
            // 
            this.memoEdit_Endocrino.Location = new System.Drawing.Point(550, 312);
            this.memoEdit_Endocrino.Name = "memoEdit_Endocrino";
            this.memoEdit_Endocrino.Size = new System.Drawing.Size(520, 70);
            this.memoEdit_Endocrino.TabIndex = 15;
            this.memoEdit_Endocrino.EditValueChanged += new System.EventHandler(this.MemoEditEditValueChanged);
            // 
            // label_Hemolinfatico
            // 
            this.label_Hemolinfatico.Location = new System.Drawing.Point(10, 392);
            this.label_Hemolinfatico.Name = "label_Hemolinfatico";
            this.label_Hemolinfatico.Size = new System.Drawing.Size(520, 13);
            this.label_Hemolinfatico.TabIndex = 16;
            this.label_Hemolinfatico.Text = "Sistema Hemolinfático";
            // 
            // memoEdit_Hemolinfatico
            // 
            this.memoEdit_Hemolinfatico.Location = new System.Drawing.Point(10, 408);
            this.memoEdit_Hemolinfatico.Name = "memoEdit_Hemolinfatico";
            this.memoEdit_Hemolinfatico.Size = new System.Drawing.Size(520, 70);
            this.memoEdit_Hemolinfatico.TabIndex = 17;
            this.memoEdit_Hemolinfatico.EditValueChanged += new System.EventHandler(this.MemoEditEditValueChanged);
            // 
            // label_SistemaNervioso
            // 
            this.label_SistemaNervioso.Location = new System.Drawing.Point(550, 392);
            this.label_SistemaNervioso.Name = "label_SistemaNervioso";
            this.label_SistemaNervioso.Size = new System.Drawing.Size(520, 13);
            this.label_SistemaNervioso.TabIndex = 18;
            this.label_SistemaNervioso.Text = "Sistema Nervioso";
            // 
            // memoEdit_SistemaNervioso
            // 
            this.memoEdit_SistemaNervioso.Location = new System.Drawing.Point(550, 408);
            this.memoEdit_SistemaNervioso.Name = "memoEdit_SistemaNervioso";
            this.memoEdit_SistemaNervioso.Size = new System.Drawing.Size(520, 70);
            this.memoEdit_SistemaNervioso.TabIndex = 19;
            this.memoEdit_SistemaNervioso.EditValueChanged += new System.EventHandler(this.MemoEditEditValueChanged);
            // 
            // label_MusculoEsqueletico
            // 
            this.label_MusculoEsqueletico.Location = new System.Drawing.Point(10, 488);
            this.label_MusculoEsqueletico.Name = "label_MusculoEsqueletico";
            this.label_MusculoEsqueletico.Size = new System.Drawing.Size(520, 13);
            this.label_MusculoEsqueletico.TabIndex = 20;
            this.label_MusculoEsqueletico.Text = "Sistema Músculo Esquelético";
            // 
            // memoEdit_MusculoEsqueletico
            // 
            this.memoEdit_MusculoEsqueletico.Location = new System.Drawing.Point(10, 504);
            this.memoEdit_MusculoEsqueletico.Name = "memoEdit_MusculoEsqueletico";
            this.memoEdit_MusculoEsqueletico.Size = new System.Drawing.Size(520, 70);
            this.memoEdit_MusculoEsqueletico.TabIndex = 21;
            this.memoEdit_MusculoEsqueletico.EditValueChanged += new System.EventHandler(this.MemoEditEditValueChanged);
            // 
            // label_PielAnexos
            // 
            this.label_PielAnexos.Location = new System.Drawing.Point(550, 488);
            this.label_PielAnexos.Name = "label_PielAnexos";
            this.label_PielAnexos.Size = new System.Drawing.Size(520, 13);
            this.label_PielAnexos.TabIndex = 22;
            this.label_PielAnexos.Text = "Piel y Anexos";
            // 
            // memoEdit_PielAnexos
            // 
            this.memoEdit_PielAnexos.Location = new System.Drawing.Point(550, 504);
            this.memoEdit_PielAnexos.Name = "memoEdit_PielAnexos";
            this.memoEdit_PielAnexos.Size = new System.Drawing.Size(520, 70);
            this.memoEdit_PielAnexos.TabIndex = 23;
            this.memoEdit_PielAnexos.EditValueChanged += new System.EventHandler(this.MemoEditEditValueChanged);
            // 
            // label_Notas
            // 
            this.label_Notas.Location = new System.Drawing.Point(10, 584);
            this.label_Notas.Name = "label_Notas";
            this.label_Notas.Size = new System.Drawing.Size(520, 13);
            this.label_Notas.TabIndex = 24;
            this.label_Notas.Text = "Notas";
            // 
            // memoEdit_Notas
            // 
            this.memoEdit_Notas.Location = new System.Drawing.Point(10, 600);
            this.memoEdit_Notas.Name = "memoEdit_Notas";
            this.memoEdit_Notas.Size = new System.Drawing.Size(520, 70);
            this.memoEdit_Notas.TabIndex = 25;
            this.memoEdit_Notas.EditValueChanged += new System.EventHandler(this.MemoEditEditValueChanged);
            // 
            // CtrlInterrogatorio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Name = "CtrlInterrogatorio";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(1114, 594);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_SistemasGenerales.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Respiratorio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Cardiovascular.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Digestivo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Urinario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Reproductor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Mamas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Endocrino.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Hemolinfatico.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_SistemaNervioso.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_MusculoEsqueletico.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_PielAnexos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Notas.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl label_SistemasGenerales;
        private DevExpress.XtraEditors.MemoEdit memoEdit_SistemasGenerales;
        private DevExpress.XtraEditors.LabelControl label_Respiratorio;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Respiratorio;
        private DevExpress.XtraEditors.LabelControl label_Cardiovascular;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Cardiovascular;
        private DevExpress.XtraEditors.LabelControl label_Digestivo;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Digestivo;
        private DevExpress.XtraEditors.LabelControl label_Urinario;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Urinario;
        private DevExpress.XtraEditors.LabelControl label_Reproductor;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Reproductor;
        private DevExpress.XtraEditors.LabelControl label_Mamas;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Mamas;
        private DevExpress.XtraEditors.LabelControl label_Endocrino;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Endocrino;
        private DevExpress.XtraEditors.LabelControl label_Hemolinfatico;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Hemolinfatico;
        private DevExpress.XtraEditors.LabelControl label_SistemaNervioso;
        private DevExpress.XtraEditors.MemoEdit memoEdit_SistemaNervioso;
        private DevExpress.XtraEditors.LabelControl label_MusculoEsqueletico;
        private DevExpress.XtraEditors.MemoEdit memoEdit_MusculoEsqueletico;
        private DevExpress.XtraEditors.LabelControl label_PielAnexos;
        private DevExpress.XtraEditors.MemoEdit memoEdit_PielAnexos;
        private DevExpress.XtraEditors.LabelControl label_Notas;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Notas;
    }
}
