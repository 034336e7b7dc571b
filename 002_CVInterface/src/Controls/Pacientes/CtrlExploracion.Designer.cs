namespace CV.Interface.Controls.Pacientes
{
    partial class CtrlExploracion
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
            this.label_HabitusExterior = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_HabitusExterior = new DevExpress.XtraEditors.MemoEdit();
            this.label_Cabeza = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Cabeza = new DevExpress.XtraEditors.MemoEdit();
            this.label_Ojos = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Ojos = new DevExpress.XtraEditors.MemoEdit();
            this.label_Orl = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Orl = new DevExpress.XtraEditors.MemoEdit();
            this.label_Cuello = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Cuello = new DevExpress.XtraEditors.MemoEdit();
            this.label_Torax = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Torax = new DevExpress.XtraEditors.MemoEdit();
            this.label_Abdomen = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Abdomen = new DevExpress.XtraEditors.MemoEdit();
            this.label_Genitales = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Genitales = new DevExpress.XtraEditors.MemoEdit();
            this.label_ExploracionGinecologica = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_ExploracionGinecologica = new DevExpress.XtraEditors.MemoEdit();
            this.label_Extremidades = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Extremidades = new DevExpress.XtraEditors.MemoEdit();
            this.label_ColumnaVertebral = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_ColumnaVertebral = new DevExpress.XtraEditors.MemoEdit();
            this.label_ExploracionNeurologica = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_ExploracionNeurologica = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_HabitusExterior.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Cabeza.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Ojos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Orl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Cuello.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Torax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Abdomen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Genitales.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_ExploracionGinecologica.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Extremidades.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_ColumnaVertebral.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_ExploracionNeurologica.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.AutoScroll = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.label_HabitusExterior);
            this.panelControl1.Controls.Add(this.memoEdit_HabitusExterior);
            this.panelControl1.Controls.Add(this.label_Cabeza);
            this.panelControl1.Controls.Add(this.memoEdit_Cabeza);
            this.panelControl1.Controls.Add(this.label_Ojos);
            this.panelControl1.Controls.Add(this.memoEdit_Ojos);
            this.panelControl1.Controls.Add(this.label_Orl);
            this.panelControl1.Controls.Add(this.memoEdit_Orl);
            this.panelControl1.Controls.Add(this.label_Cuello);
            this.panelControl1.Controls.Add(this.memoEdit_Cuello);
            this.panelControl1.Controls.Add(this.label_Torax);
            this.panelControl1.Controls.Add(this.memoEdit_Torax);
            this.panelControl1.Controls.Add(this.label_Abdomen);
            this.panelControl1.Controls.Add(this.memoEdit_Abdomen);
            this.panelControl1.Controls.Add(this.label_Genitales);
            this.panelControl1.Controls.Add(this.memoEdit_Genitales);
            this.panelControl1.Controls.Add(this.label_ExploracionGinecologica);
            this.panelControl1.Controls.Add(this.memoEdit_ExploracionGinecologica);
            this.panelControl1.Controls.Add(this.label_Extremidades);
            this.panelControl1.Controls.Add(this.memoEdit_Extremidades);
            this.panelControl1.Controls.Add(this.label_ColumnaVertebral);
            this.panelControl1.Controls.Add(this.memoEdit_ColumnaVertebral);
            this.panelControl1.Controls.Add(this.label_ExploracionNeurologica);
            this.panelControl1.Controls.Add(this.memoEdit_ExploracionNeurologica);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(2, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1110, 590);
            this.panelControl1.TabIndex = 0;
            // 
            // label_HabitusExterior
            // 
            this.label_HabitusExterior.Location = new System.Drawing.Point(10, 8);
            this.label_HabitusExterior.Name = "label_HabitusExterior";
            this.label_HabitusExterior.Size = new System.Drawing.Size(520, 13);
            this.label_HabitusExterior.TabIndex = 0;
            this.label_HabitusExterior.Text = "Habitus Exterior";
            // 
            // memoEdit_HabitusExterior
            // 
            this.memoEdit_HabitusExterior.Location = new System.Drawing.Point(10, 24);
            this.memoEdit_HabitusExterior.Name = "memoEdit_HabitusExterior";
            this.memoEdit_HabitusExterior.Size = new System.Drawing.Size(520, 70);
            this.memoEdit_HabitusExterior.TabIndex = 1;
            this.memoEdit_HabitusExterior.EditValueChanged += new System.EventHandler(this.MemoEditEditValueChanged);
            // 
            // label_Cabeza
            // 
            this.label_Cabeza.Location = new System.Drawing.Point(550, 8);
            this.label_Cabeza.Name = "label_Cabeza";
            this.label_Cabeza.Size = new System.Drawing.Size(520, 13);
            this.label_Cabeza.TabIndex = 2;
            this.label_Cabeza.Text = "Cabeza";
            // 
            // memoEdit_Cabeza
            // 
            this.memoEdit_Cabeza.Location = new System.Drawing.Point(550, 24);
            this.memoEdit_Cabeza.Name = "memoEdit_Cabeza";
            this.memoEdit_Cabeza.Size = new System.Drawing.Size(520, 70);
            this.memoEdit_Cabeza.TabIndex = 3;
            this.memoEdit_Cabeza.EditValueChanged += new System.EventHandler(this.MemoEditEditValueChanged);
            // 
            // label_Ojos
            // 
            this.label_Ojos.Location = new System.Drawing.Point(10, 104);
            this.label_Ojos.Name = "label_Ojos";
            this.label_Ojos.Size = new System.Drawing.Size(520, 13);
            this.label_Ojos.TabIndex = 4;
            this.label_Ojos.Text = "Ojos";
            // 
            // memoEdit_Ojos
            // 
            this.memoEdit_Ojos.Location = new System.Drawing.Point(10, 120);
            this.memoEdit_Ojos.Name = "memoEdit_Ojos";
            this.memoEdit_Ojos.Size = new System.Drawing.Size(520, 70);
            this.memoEdit_Ojos.TabIndex = 5;
            this.memoEdit_Ojos.EditValueChanged += new System.EventHandler(this.MemoEditEditValueChanged);
            // 
            // label_Orl
            // 
            this.label_Orl.Location = new System.Drawing.Point(550, 104);
            this.label_Orl.Name = "label_Orl";
            this.label_Orl.Size = new System.Drawing.Size(520, 13);
            this.label_Orl.TabIndex = 6;
            this.label_Orl.Text = "Oídos, Nariz y Garganta";
            // 
            // memoEdit_Orl
            // 
            this.memoEdit_Orl.Location = new System.Drawing.Point(550, 120);
            this.memoEdit_Orl.Name = "memoEdit_Orl";
            this.memoEdit_Orl.Size = new System.Drawing.Size(520, 70);
            this.memoEdit_Orl.TabIndex = 7;
            this.memoEdit_Orl.EditValueChanged += new System.EventHandler(this.MemoEditEditValueChanged);
            // 
            // label_Cuello
            // 
            this.label_Cuello.Location = new System.Drawing.Point(10, 200);
            this.label_Cuello.Name = "label_Cuello";
            this.label_Cuello.Size = new System.Drawing.Size(520, 13);
            this.label_Cuello.TabIndex = 8;
            this.label_Cuello.Text = "Cuello";
            // 
            // memoEdit_Cuello
            // 
            this.memoEdit_Cuello.Location = new System.Drawing.Point(10, 216);
            this.memoEdit_Cuello.Name = "memoEdit_Cuello";
            this.memoEdit_Cuello.Size = new System.Drawing.Size(520, 70);
            this.memoEdit_Cuello.TabIndex = 9;
            this.memoEdit_Cuello.EditValueChanged += new System.EventHandler(this.MemoEditEditValueChanged);
            // 
            // label_Torax
            // 
            this.label_Torax.Location = new System.Drawing.Point(550, 200);
            this.label_Torax.Name = "label_Torax";
            this.label_Torax.Size = new System.Drawing.Size(520, 13);
            this.label_Torax.TabIndex = 10;
            this.label_Torax.Text = "Tórax";
            // 
            // memoEdit_Torax
            // 
            this.memoEdit_Torax.Location = new System.Drawing.Point(550, 216);
            this.memoEdit_Torax.Name = "memoEdit_Torax";
            this.memoEdit_Torax.Size = new System.Drawing.Size(520, 70);
            this.memoEdit_Torax.TabIndex = 11;
            this.memoEdit_Torax.EditValueChanged += new System.EventHandler(this.MemoEditEditValueChanged);
            // 
            // label_Abdomen
            // 
            this.label_Abdomen.Location = new System.Drawing.Point(10, 296);
            this.label_Abdomen.Name = "label_Abdomen";
            this.label_Abdomen.Size = new System.Drawing.Size(520, 13);
            this.label_Abdomen.TabIndex = 12;
            this.label_Abdomen.Text = "Abdomen";
            // 
            // memoEdit_Abdomen
            // 
            this.memoEdit_Abdomen.Location = new System.Drawing.Point(10, 312);
            this.memoEdit_Abdomen.Name = "memoEdit_Abdomen";
            this.memoEdit_Abdomen.Size = new System.Drawing.Size(520, 70);
            this.memoEdit_Abdomen.TabIndex = 13;
            this.memoEdit_Abdomen.EditValueChanged += new System.EventHandler(this.MemoEditEditValueChanged);
            // 
            // label_Genitales
            // 
            this.label_Genitales.Location = new System.Drawing.Point(550, 296);
            this.label_Genitales.Name = "label_Genitales";
            this.label_Genitales.Size = new System.Drawing.Size(520, 13);
            this.label_Genitales.TabIndex = 14;
            this.label_Genitales.Text = "Genitales";
            // 
            // memoEdit_Genitales
            // 
            this.memoEdit_Genitales.Location = new System.Drawing.Point(550, 312);
            this.memoEdit_Genitales.Name = "memoEdit_Genitales";
            this.memoEdit_Genitales.Size = new System.Drawing.Size(520, 70);
            this.memoEdit_Genitales.TabIndex = 15;
            this.memoEdit_Genitales.EditValueChanged += new System.EventHandler(this.MemoEditEditValueChanged);
            // 
            // label_ExploracionGinecologica
            // 
            this.label_ExploracionGinecologica.Location = new System.Drawing.Point(10, 392);
            this.label_ExploracionGinecologica.Name = "label_ExploracionGinecologica";
            this.label_ExploracionGinecologica.Size = new System.Drawing.Size(520, 13);
            this.label_ExploracionGinecologica.TabIndex = 16;
            this.label_ExploracionGinecologica.Text = "Exploración Ginecológica";
            // 
            // memoEdit_ExploracionGinecologica
            // 
            this.memoEdit_ExploracionGinecologica.Location = new System.Drawing.Point(10, 408);
            this.memoEdit_ExploracionGinecologica.Name = "memoEdit_ExploracionGinecologica";
            this.memoEdit_ExploracionGinecologica.Size = new System.Drawing.Size(520, 70);
            this.memoEdit_ExploracionGinecologica.TabIndex = 17;
            this.memoEdit_ExploracionGinecologica.EditValueChanged += new System.EventHandler(this.MemoEditEditValueChanged);
            // 
            // label_Extremidades
            // 
            this.label_Extremidades.Location = new System.Drawing.Point(550, 392);
            this.label_Extremidades.Name = "label_Extremidades";
            this.label_Extremidades.Size = new System.Drawing.Size(520, 13);
            this.label_Extremidades.TabIndex = 18;
            this.label_Extremidades.Text = "Extremidades";
            // 
            // memoEdit_Extremidades
            // 
            this.memoEdit_Extremidades.Location = new System.Drawing.Point(550, 408);
            this.memoEdit_Extremidades.Name = "memoEdit_Extremidades";
            this.memoEdit_Extremidades.Size = new System.Drawing.Size(520, 70);
            this.memoEdit_Extremidades.TabIndex = 19;
            this.memoEdit_Extremidades.EditValueChanged += new System.EventHandler(this.MemoEditEditValueChanged);
            // 
            // label_ColumnaVertebral
            // 
            this.label_ColumnaVertebral.Location = new System.Drawing.Point(10, 488);
            this.label_ColumnaVertebral.Name = "label_ColumnaVertebral";
            this.label_ColumnaVertebral.Size = new System.Drawing.Size(520, 13);
            this.label_ColumnaVertebral.TabIndex = 20;
            this.label_ColumnaVertebral.Text = "Columna Vertebral";
            // 
            // memoEdit_ColumnaVertebral
            // 
            this.memoEdit_ColumnaVertebral.Location = new System.Drawing.Point(10, 504);
            this.memoEdit_ColumnaVertebral.Name = "memoEdit_ColumnaVertebral";
            this.memoEdit_ColumnaVertebral.Size = new System.Drawing.Size(520, 70);
            this.memoEdit_ColumnaVertebral.TabIndex = 21;
            this.memoEdit_ColumnaVertebral.EditValueChanged += new System.EventHandler(this.MemoEditEditValueChanged);
            // 
            // label_ExploracionNeurologica
            // 
            this.label_ExploracionNeurologica.Location = new System.Drawing.Point(550, 488);
            this.label_ExploracionNeurologica.Name = "label_ExploracionNeurologica";
            this.label_ExploracionNeurologica.Size = new System.Drawing.Size(520, 13);
            this.label_ExploracionNeurologica.TabIndex = 22;
            this.label_ExploracionNeurologica.Text = "Exploración Neurológica";
            // 
            // memoEdit_ExploracionNeurologica
            // 
            this.memoEdit_ExploracionNeurologica.Location = new System.Drawing.Point(550, 504);
            this.memoEdit_ExploracionNeurologica.Name = "memoEdit_ExploracionNeurologica";
            this.memoEdit_ExploracionNeurologica.Size = new System.Drawing.Size(520, 70);
            this.memoEdit_ExploracionNeurologica.TabIndex = 23;
            this.memoEdit_ExploracionNeurologica.EditValueChanged += new System.EventHandler(this.MemoEditEditValueChanged);
            // 
            // CtrlExploracion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Name = "CtrlExploracion";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(1114, 594);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_HabitusExterior.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Cabeza.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Ojos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Orl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Cuello.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Torax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Abdomen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Genitales.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_ExploracionGinecologica.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Extremidades.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_ColumnaVertebral.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_ExploracionNeurologica.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl label_HabitusExterior;
        private DevExpress.XtraEditors.MemoEdit memoEdit_HabitusExterior;
        private DevExpress.XtraEditors.LabelControl label_Cabeza;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Cabeza;
        private DevExpress.XtraEditors.LabelControl label_Ojos;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Ojos;
        private DevExpress.XtraEditors.LabelControl label_Orl;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Orl;
        private DevExpress.XtraEditors.LabelControl label_Cuello;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Cuello;
        private DevExpress.XtraEditors.LabelControl label_Torax;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Torax;
        private DevExpress.XtraEditors.LabelControl label_Abdomen;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Abdomen;
        private DevExpress.XtraEditors.LabelControl label_Genitales;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Genitales;
        private DevExpress.XtraEditors.LabelControl label_ExploracionGinecologica;
        private DevExpress.XtraEditors.MemoEdit memoEdit_ExploracionGinecologica;
        private DevExpress.XtraEditors.LabelControl label_Extremidades;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Extremidades;
        private DevExpress.XtraEditors.LabelControl label_ColumnaVertebral;
        private DevExpress.XtraEditors.MemoEdit memoEdit_ColumnaVertebral;
        private DevExpress.XtraEditors.LabelControl label_ExploracionNeurologica;
        private DevExpress.XtraEditors.MemoEdit memoEdit_ExploracionNeurologica;
    }
}
