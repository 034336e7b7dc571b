namespace CV.Manager
{
    partial class FrmConfiguracion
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tab_Configuracion = new DevExpress.XtraTab.XtraTabControl();
            this.tabPage_Conexion = new DevExpress.XtraTab.XtraTabPage();
            this.tabPage_Importar = new DevExpress.XtraTab.XtraTabPage();
            this.lbl_ModoDeTrabajo = new DevExpress.XtraEditors.LabelControl();
            this.rg_ModoDeTrabajo = new DevExpress.XtraEditors.RadioGroup();
            this.lbl_Servidor = new DevExpress.XtraEditors.LabelControl();
            this.txt_Servidor = new DevExpress.XtraEditors.TextEdit();
            this.lbl_RutaDeInstalacion = new DevExpress.XtraEditors.LabelControl();
            this.txt_RutaDeInstalacion = new DevExpress.XtraEditors.TextEdit();
            this.btn_ProbarConexion = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Guardar = new DevExpress.XtraEditors.SimpleButton();
            this.lbl_Estado = new DevExpress.XtraEditors.LabelControl();
            this.btn_Cerrar = new DevExpress.XtraEditors.SimpleButton();
            this.lbl_Pais = new DevExpress.XtraEditors.LabelControl();
            this.lkp_Pais = new DevExpress.XtraEditors.LookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tab_Configuracion)).BeginInit();
            this.tab_Configuracion.SuspendLayout();
            this.tabPage_Conexion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rg_ModoDeTrabajo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Servidor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_RutaDeInstalacion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkp_Pais.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tab_Configuracion
            // 
            this.tab_Configuracion.Location = new System.Drawing.Point(8, 8);
            this.tab_Configuracion.Name = "tab_Configuracion";
            this.tab_Configuracion.SelectedTabPage = this.tabPage_Conexion;
            this.tab_Configuracion.Size = new System.Drawing.Size(628, 418);
            this.tab_Configuracion.TabIndex = 0;
            this.tab_Configuracion.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage_Conexion,
            this.tabPage_Importar});
            // 
            // tabPage_Conexion
            // 
            this.tabPage_Conexion.Controls.Add(this.lbl_ModoDeTrabajo);
            this.tabPage_Conexion.Controls.Add(this.rg_ModoDeTrabajo);
            this.tabPage_Conexion.Controls.Add(this.lbl_Servidor);
            this.tabPage_Conexion.Controls.Add(this.txt_Servidor);
            this.tabPage_Conexion.Controls.Add(this.lbl_RutaDeInstalacion);
            this.tabPage_Conexion.Controls.Add(this.txt_RutaDeInstalacion);
            this.tabPage_Conexion.Controls.Add(this.btn_ProbarConexion);
            this.tabPage_Conexion.Controls.Add(this.btn_Guardar);
            this.tabPage_Conexion.Controls.Add(this.lbl_Estado);
            this.tabPage_Conexion.Controls.Add(this.lbl_Pais);
            this.tabPage_Conexion.Controls.Add(this.lkp_Pais);
            this.tabPage_Conexion.Name = "tabPage_Conexion";
            this.tabPage_Conexion.Size = new System.Drawing.Size(620, 390);
            this.tabPage_Conexion.Text = "Conexión";
            // 
            // tabPage_Importar
            // 
            this.tabPage_Importar.Name = "tabPage_Importar";
            this.tabPage_Importar.Size = new System.Drawing.Size(620, 390);
            this.tabPage_Importar.Text = "Importar Pacientes";
            // 
            // lbl_ModoDeTrabajo
            // 
            this.lbl_ModoDeTrabajo.Location = new System.Drawing.Point(14, 16);
            this.lbl_ModoDeTrabajo.Name = "lbl_ModoDeTrabajo";
            this.lbl_ModoDeTrabajo.Size = new System.Drawing.Size(120, 13);
            this.lbl_ModoDeTrabajo.TabIndex = 0;
            this.lbl_ModoDeTrabajo.Text = "Modo de trabajo:";
            // 
            // rg_ModoDeTrabajo
            // 
            this.rg_ModoDeTrabajo.Location = new System.Drawing.Point(14, 35);
            this.rg_ModoDeTrabajo.Name = "rg_ModoDeTrabajo";
            this.rg_ModoDeTrabajo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(CV.Data.CvSecurity.WorkMode.Local, "Local: la base de datos está en este equipo"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(CV.Data.CvSecurity.WorkMode.Network, "Red: la base de datos está en un servidor")});
            this.rg_ModoDeTrabajo.Size = new System.Drawing.Size(380, 56);
            this.rg_ModoDeTrabajo.TabIndex = 1;
            this.rg_ModoDeTrabajo.EditValueChanged += new System.EventHandler(this.RgModoDeTrabajoEditValueChanged);
            // 
            // lbl_Servidor
            // 
            this.lbl_Servidor.Location = new System.Drawing.Point(14, 106);
            this.lbl_Servidor.Name = "lbl_Servidor";
            this.lbl_Servidor.Size = new System.Drawing.Size(120, 13);
            this.lbl_Servidor.TabIndex = 2;
            this.lbl_Servidor.Text = "Servidor:";
            // 
            // txt_Servidor
            // 
            this.txt_Servidor.Location = new System.Drawing.Point(140, 103);
            this.txt_Servidor.Name = "txt_Servidor";
            this.txt_Servidor.Size = new System.Drawing.Size(254, 20);
            this.txt_Servidor.TabIndex = 3;
            // 
            // lbl_RutaDeInstalacion
            // 
            this.lbl_RutaDeInstalacion.Location = new System.Drawing.Point(14, 135);
            this.lbl_RutaDeInstalacion.Name = "lbl_RutaDeInstalacion";
            this.lbl_RutaDeInstalacion.Size = new System.Drawing.Size(120, 13);
            this.lbl_RutaDeInstalacion.TabIndex = 4;
            this.lbl_RutaDeInstalacion.Text = "Ruta en el servidor:";
            // 
            // txt_RutaDeInstalacion
            // 
            this.txt_RutaDeInstalacion.Location = new System.Drawing.Point(140, 132);
            this.txt_RutaDeInstalacion.Name = "txt_RutaDeInstalacion";
            this.txt_RutaDeInstalacion.Size = new System.Drawing.Size(254, 20);
            this.txt_RutaDeInstalacion.TabIndex = 5;
            // 
            // btn_ProbarConexion
            // 
            this.btn_ProbarConexion.Location = new System.Drawing.Point(14, 168);
            this.btn_ProbarConexion.Name = "btn_ProbarConexion";
            this.btn_ProbarConexion.Size = new System.Drawing.Size(120, 30);
            this.btn_ProbarConexion.TabIndex = 6;
            this.btn_ProbarConexion.Text = "Probar Conexión";
            this.btn_ProbarConexion.Click += new System.EventHandler(this.BtnProbarConexionClick);
            // 
            // btn_Guardar
            // 
            this.btn_Guardar.Location = new System.Drawing.Point(274, 168);
            this.btn_Guardar.Name = "btn_Guardar";
            this.btn_Guardar.Size = new System.Drawing.Size(120, 30);
            this.btn_Guardar.TabIndex = 7;
            this.btn_Guardar.Text = "Guardar";
            this.btn_Guardar.Click += new System.EventHandler(this.BtnGuardarClick);
            // 
            // lbl_Estado
            // 
            this.lbl_Estado.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_Estado.Location = new System.Drawing.Point(14, 212);
            this.lbl_Estado.Name = "lbl_Estado";
            this.lbl_Estado.Size = new System.Drawing.Size(380, 30);
            this.lbl_Estado.TabIndex = 8;
            // 
            // lbl_Pais
            // 
            this.lbl_Pais.Location = new System.Drawing.Point(420, 16);
            this.lbl_Pais.Name = "lbl_Pais";
            this.lbl_Pais.Size = new System.Drawing.Size(180, 13);
            this.lbl_Pais.TabIndex = 9;
            this.lbl_Pais.Text = "País (fechas y moneda):";
            // 
            // lkp_Pais
            // 
            this.lkp_Pais.Location = new System.Drawing.Point(420, 35);
            this.lkp_Pais.Name = "lkp_Pais";
            this.lkp_Pais.Size = new System.Drawing.Size(180, 20);
            this.lkp_Pais.TabIndex = 10;
            // 
            // btn_Cerrar
            // 
            this.btn_Cerrar.Location = new System.Drawing.Point(536, 434);
            this.btn_Cerrar.Name = "btn_Cerrar";
            this.btn_Cerrar.Size = new System.Drawing.Size(100, 30);
            this.btn_Cerrar.TabIndex = 1;
            this.btn_Cerrar.Text = "Cerrar";
            this.btn_Cerrar.Click += new System.EventHandler(this.BtnCerrarClick);
            // 
            // FrmConfiguracion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 472);
            this.Controls.Add(this.tab_Configuracion);
            this.Controls.Add(this.btn_Cerrar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmConfiguracion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuración";
            ((System.ComponentModel.ISupportInitialize)(this.tab_Configuracion)).EndInit();
            this.tab_Configuracion.ResumeLayout(false);
            this.tabPage_Conexion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rg_ModoDeTrabajo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Servidor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_RutaDeInstalacion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkp_Pais.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl tab_Configuracion;
        private DevExpress.XtraTab.XtraTabPage tabPage_Conexion;
        private DevExpress.XtraTab.XtraTabPage tabPage_Importar;
        private DevExpress.XtraEditors.LabelControl lbl_ModoDeTrabajo;
        private DevExpress.XtraEditors.RadioGroup rg_ModoDeTrabajo;
        private DevExpress.XtraEditors.LabelControl lbl_Servidor;
        private DevExpress.XtraEditors.TextEdit txt_Servidor;
        private DevExpress.XtraEditors.LabelControl lbl_RutaDeInstalacion;
        private DevExpress.XtraEditors.TextEdit txt_RutaDeInstalacion;
        private DevExpress.XtraEditors.SimpleButton btn_ProbarConexion;
        private DevExpress.XtraEditors.SimpleButton btn_Guardar;
        private DevExpress.XtraEditors.LabelControl lbl_Estado;
        private DevExpress.XtraEditors.SimpleButton btn_Cerrar;
        private DevExpress.XtraEditors.LabelControl lbl_Pais;
        private DevExpress.XtraEditors.LookUpEdit lkp_Pais;
    }
}
