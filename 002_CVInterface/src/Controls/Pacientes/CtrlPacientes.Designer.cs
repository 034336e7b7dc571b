namespace CV.Interface.Controls.Pacientes
{
    partial class CtrlPacientes
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule2 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule3 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.label1 = new System.Windows.Forms.Label();
            this.txtEdit_Estado = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
            this.link_WebCam = new System.Windows.Forms.LinkLabel();
            this.lue_Medico = new DevExpress.XtraEditors.LookUpEdit();
            this.link_Eliminar = new System.Windows.Forms.LinkLabel();
            this.link_Agregar = new System.Windows.Forms.LinkLabel();
            this.picEdit_Paciente = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit2 = new DevExpress.XtraEditors.PictureEdit();
            this.defaultToolTipController1 = new DevExpress.Utils.DefaultToolTipController(this.components);
            this.txtEdit_Ciudad = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtEdit_SeguroSocial = new DevExpress.XtraEditors.TextEdit();
            this.txtEdit_ExpedienteNo = new DevExpress.XtraEditors.TextEdit();
            this.txtEdit_Edad = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit_FechaDeNacimiento = new DevExpress.XtraEditors.DateEdit();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.memoEdit_Observaciones = new DevExpress.XtraEditors.MemoEdit();
            this.txtEdit_LugarDeNacimiento = new DevExpress.XtraEditors.TextEdit();
            this.txtEdit_TelefonoDomicilio = new DevExpress.XtraEditors.TextEdit();
            this.txtEdit_Titulo = new DevExpress.XtraEditors.TextEdit();
            this.txtEdit_Nombre = new DevExpress.XtraEditors.TextEdit();
            this.txtEdit_Email = new DevExpress.XtraEditors.TextEdit();
            this.txtEdit_SegundoNombre = new DevExpress.XtraEditors.TextEdit();
            this.lue_Genero = new DevExpress.XtraEditors.LookUpEdit();
            this.txtEdit_Apellido = new DevExpress.XtraEditors.TextEdit();
            this.txtEdit_SegundoApellido = new DevExpress.XtraEditors.TextEdit();
            this.memoEdit_Domicilio = new DevExpress.XtraEditors.MemoEdit();
            this.txtEdit_TelefonoOficina = new DevExpress.XtraEditors.TextEdit();
            this.txtEdit_CodigoPostal = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemAlergias = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem20 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.txtEdit_ViviendaTipo = new DevExpress.XtraEditors.TextEdit();
            this.lue_ViviendaTipo = new DevExpress.XtraEditors.LookUpEdit();
            this.txtEdit_Vivienda = new DevExpress.XtraEditors.TextEdit();
            this.lue_Vivienda = new DevExpress.XtraEditors.LookUpEdit();
            this.txtEdit_EstadoCivil = new DevExpress.XtraEditors.TextEdit();
            this.txtEdit_Ocupacion = new DevExpress.XtraEditors.TextEdit();
            this.txtEdit_NombreMadre = new DevExpress.XtraEditors.TextEdit();
            this.txtEdit_NombrePadre = new DevExpress.XtraEditors.TextEdit();
            this.txtEdit_NombrePareja = new DevExpress.XtraEditors.TextEdit();
            this.txtEdit_Procedencia = new DevExpress.XtraEditors.TextEdit();
            this.txtEdit_Escolaridad = new DevExpress.XtraEditors.TextEdit();
            this.txtEdit_CompanyName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem37 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem11 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem39 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.vp_Nombre = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.vp_Apellido = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.openFileDialog_Foto = new DevExpress.XtraEditors.XtraOpenFileDialog(this.components);
            this.vp_ExpedienteNo = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.vp_Medico = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_Estado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).BeginInit();
            this.layoutControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Medico.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdit_Paciente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_Ciudad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_SeguroSocial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_ExpedienteNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_Edad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_FechaDeNacimiento.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_FechaDeNacimiento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observaciones.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_LugarDeNacimiento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_TelefonoDomicilio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_Titulo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_Nombre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_Email.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_SegundoNombre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Genero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_Apellido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_SegundoApellido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Domicilio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_TelefonoOficina.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_CodigoPostal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAlergias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_ViviendaTipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_ViviendaTipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_Vivienda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Vivienda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_EstadoCivil.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_Ocupacion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_NombreMadre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_NombrePadre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_NombrePareja.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_Procedencia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_Escolaridad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_CompanyName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vp_Nombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vp_Apellido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vp_ExpedienteNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vp_Medico)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.label1, DevExpress.Utils.DefaultBoolean.Default);
            this.label1.BackColor = System.Drawing.Color.Firebrick;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(734, 39);
            this.label1.TabIndex = 23;
            this.label1.Text = "El paciente presenta alergias. Más detalles en la pestaña ALERGIAS.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtEdit_Estado
            // 
            this.txtEdit_Estado.Location = new System.Drawing.Point(124, 231);
            this.txtEdit_Estado.Name = "txtEdit_Estado";
            this.txtEdit_Estado.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtEdit_Estado.Size = new System.Drawing.Size(315, 20);
            this.txtEdit_Estado.StyleController = this.layoutControl4;
            this.txtEdit_Estado.TabIndex = 8;
            this.txtEdit_Estado.TextChanged += new System.EventHandler(this.TxtEditEstadoTextChanged);
            // 
            // layoutControl4
            // 
            this.layoutControl4.Controls.Add(this.link_WebCam);
            this.layoutControl4.Controls.Add(this.lue_Medico);
            this.layoutControl4.Controls.Add(this.link_Eliminar);
            this.layoutControl4.Controls.Add(this.txtEdit_Estado);
            this.layoutControl4.Controls.Add(this.link_Agregar);
            this.layoutControl4.Controls.Add(this.label1);
            this.layoutControl4.Controls.Add(this.picEdit_Paciente);
            this.layoutControl4.Controls.Add(this.pictureEdit2);
            this.layoutControl4.Controls.Add(this.txtEdit_Ciudad);
            this.layoutControl4.Controls.Add(this.txtEdit_SeguroSocial);
            this.layoutControl4.Controls.Add(this.txtEdit_ExpedienteNo);
            this.layoutControl4.Controls.Add(this.txtEdit_Edad);
            this.layoutControl4.Controls.Add(this.dateEdit_FechaDeNacimiento);
            this.layoutControl4.Controls.Add(this.pictureEdit1);
            this.layoutControl4.Controls.Add(this.memoEdit_Observaciones);
            this.layoutControl4.Controls.Add(this.txtEdit_LugarDeNacimiento);
            this.layoutControl4.Controls.Add(this.txtEdit_TelefonoDomicilio);
            this.layoutControl4.Controls.Add(this.txtEdit_Titulo);
            this.layoutControl4.Controls.Add(this.txtEdit_Nombre);
            this.layoutControl4.Controls.Add(this.txtEdit_Email);
            this.layoutControl4.Controls.Add(this.txtEdit_SegundoNombre);
            this.layoutControl4.Controls.Add(this.lue_Genero);
            this.layoutControl4.Controls.Add(this.txtEdit_Apellido);
            this.layoutControl4.Controls.Add(this.txtEdit_SegundoApellido);
            this.layoutControl4.Controls.Add(this.memoEdit_Domicilio);
            this.layoutControl4.Controls.Add(this.txtEdit_TelefonoOficina);
            this.layoutControl4.Controls.Add(this.txtEdit_CodigoPostal);
            this.layoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl4.Location = new System.Drawing.Point(0, 0);
            this.layoutControl4.Name = "layoutControl4";
            this.layoutControl4.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(923, 267, 650, 400);
            this.layoutControl4.Root = this.layoutControlGroup4;
            this.layoutControl4.Size = new System.Drawing.Size(769, 589);
            this.layoutControl4.TabIndex = 0;
            this.layoutControl4.Text = "layoutControl4";
            // 
            // link_WebCam
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.link_WebCam, DevExpress.Utils.DefaultBoolean.Default);
            this.link_WebCam.Location = new System.Drawing.Point(443, 99);
            this.link_WebCam.Name = "link_WebCam";
            this.link_WebCam.Size = new System.Drawing.Size(115, 20);
            this.link_WebCam.TabIndex = 11;
            this.link_WebCam.TabStop = true;
            this.link_WebCam.Text = "Camara";
            this.link_WebCam.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.link_WebCam.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkWebCamLinkClicked);
            // 
            // lue_Medico
            // 
            this.lue_Medico.Location = new System.Drawing.Point(124, 279);
            this.lue_Medico.Name = "lue_Medico";
            this.lue_Medico.Properties.Appearance.BackColor = System.Drawing.Color.LavenderBlush;
            this.lue_Medico.Properties.Appearance.Options.UseBackColor = true;
            this.lue_Medico.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_Medico.Properties.NullText = "";
            this.lue_Medico.Size = new System.Drawing.Size(618, 20);
            this.lue_Medico.StyleController = this.layoutControl4;
            this.lue_Medico.TabIndex = 13;
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "Campo requerido";
            conditionValidationRule1.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
            this.vp_Medico.SetValidationRule(this.lue_Medico, conditionValidationRule1);
            this.lue_Medico.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.LueMedicoListChanged);
            this.lue_Medico.EditValueChanged += new System.EventHandler(this.LueMedicoEditValueChanged);
            // 
            // link_Eliminar
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.link_Eliminar, DevExpress.Utils.DefaultBoolean.Default);
            this.link_Eliminar.Location = new System.Drawing.Point(443, 75);
            this.link_Eliminar.Name = "link_Eliminar";
            this.link_Eliminar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.link_Eliminar.Size = new System.Drawing.Size(115, 20);
            this.link_Eliminar.TabIndex = 10;
            this.link_Eliminar.TabStop = true;
            this.link_Eliminar.Text = "Eliminar";
            this.link_Eliminar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.link_Eliminar.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkEliminarLinkClicked);
            // 
            // link_Agregar
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.link_Agregar, DevExpress.Utils.DefaultBoolean.Default);
            this.link_Agregar.Location = new System.Drawing.Point(443, 51);
            this.link_Agregar.Name = "link_Agregar";
            this.link_Agregar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.link_Agregar.Size = new System.Drawing.Size(115, 20);
            this.link_Agregar.TabIndex = 9;
            this.link_Agregar.TabStop = true;
            this.link_Agregar.Text = "Agregar";
            this.link_Agregar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.link_Agregar.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkAgregarLinkClicked);
            // 
            // picEdit_Paciente
            // 
            this.picEdit_Paciente.EditValue = global::CV.Interface.Properties.Resources.Foto_NotFound;
            this.picEdit_Paciente.Location = new System.Drawing.Point(562, 51);
            this.picEdit_Paciente.Name = "picEdit_Paciente";
            this.picEdit_Paciente.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.picEdit_Paciente.Size = new System.Drawing.Size(180, 200);
            this.picEdit_Paciente.StyleController = this.layoutControl4;
            this.picEdit_Paciente.TabIndex = 25;
            // 
            // pictureEdit2
            // 
            this.pictureEdit2.EditValue = global::CV.Interface.Properties.Resources.information_help;
            this.pictureEdit2.Location = new System.Drawing.Point(722, 327);
            this.pictureEdit2.Name = "pictureEdit2";
            this.pictureEdit2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit2.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEdit2.Size = new System.Drawing.Size(20, 20);
            this.pictureEdit2.StyleController = this.layoutControl4;
            toolTipTitleItem1.Text = "Edad";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "La edad es calculada automaticamente utilizando la fecha de nacimiento del pacien" +
                "te como referencia.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.pictureEdit2.SuperTip = superToolTip1;
            this.pictureEdit2.TabIndex = 26;
            this.pictureEdit2.ToolTipController = this.defaultToolTipController1.DefaultController;
            this.defaultToolTipController1.DefaultController.AutoPopDelay = 10000;
            this.defaultToolTipController1.DefaultController.Rounded = true;
            this.defaultToolTipController1.DefaultController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // txtEdit_Ciudad
            // 
            this.txtEdit_Ciudad.Location = new System.Drawing.Point(124, 207);
            this.txtEdit_Ciudad.Name = "txtEdit_Ciudad";
            this.txtEdit_Ciudad.Properties.Appearance.Options.UseTextOptions = true;
            this.txtEdit_Ciudad.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtEdit_Ciudad.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtEdit_Ciudad.Properties.MaxLength = 100;
            this.txtEdit_Ciudad.Size = new System.Drawing.Size(315, 20);
            this.txtEdit_Ciudad.StyleController = this.layoutControl4;
            this.txtEdit_Ciudad.TabIndex = 7;
            this.txtEdit_Ciudad.TextChanged += new System.EventHandler(this.TxtEditCiudadTextChanged);
            // 
            // txtEdit_SeguroSocial
            // 
            this.txtEdit_SeguroSocial.Location = new System.Drawing.Point(474, 303);
            this.txtEdit_SeguroSocial.Name = "txtEdit_SeguroSocial";
            this.txtEdit_SeguroSocial.Properties.MaxLength = 20;
            this.txtEdit_SeguroSocial.Size = new System.Drawing.Size(268, 20);
            this.txtEdit_SeguroSocial.StyleController = this.layoutControl4;
            this.txtEdit_SeguroSocial.TabIndex = 15;
            // 
            // txtEdit_ExpedienteNo
            // 
            this.txtEdit_ExpedienteNo.Location = new System.Drawing.Point(124, 51);
            this.txtEdit_ExpedienteNo.Name = "txtEdit_ExpedienteNo";
            this.txtEdit_ExpedienteNo.Properties.MaxLength = 18;
            this.txtEdit_ExpedienteNo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtEdit_ExpedienteNo.Size = new System.Drawing.Size(291, 20);
            this.txtEdit_ExpedienteNo.StyleController = this.layoutControl4;
            this.txtEdit_ExpedienteNo.TabIndex = 0;
            this.txtEdit_ExpedienteNo.EditValueChanged += new System.EventHandler(this.TxtEditHistoriaEditValueChanged);
            // 
            // txtEdit_Edad
            // 
            this.txtEdit_Edad.Location = new System.Drawing.Point(474, 327);
            this.txtEdit_Edad.Name = "txtEdit_Edad";
            this.txtEdit_Edad.Properties.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEdit_Edad.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.5F);
            this.txtEdit_Edad.Properties.Appearance.Options.UseBackColor = true;
            this.txtEdit_Edad.Properties.Appearance.Options.UseFont = true;
            this.txtEdit_Edad.Properties.MaxLength = 3;
            this.txtEdit_Edad.Properties.ReadOnly = true;
            this.txtEdit_Edad.Size = new System.Drawing.Size(244, 18);
            this.txtEdit_Edad.StyleController = this.layoutControl4;
            this.txtEdit_Edad.TabIndex = 17;
            this.txtEdit_Edad.ToolTip = "La edad es calculada automaticamente utilizando la fecha de nacimiento del pacien" +
                "te";
            this.txtEdit_Edad.EditValueChanged += new System.EventHandler(this.TxtEditEdadEditValueChanged);
            // 
            // dateEdit_FechaDeNacimiento
            // 
            this.dateEdit_FechaDeNacimiento.EditValue = null;
            this.dateEdit_FechaDeNacimiento.Location = new System.Drawing.Point(124, 327);
            this.dateEdit_FechaDeNacimiento.Name = "dateEdit_FechaDeNacimiento";
            this.dateEdit_FechaDeNacimiento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_FechaDeNacimiento.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit_FechaDeNacimiento.Size = new System.Drawing.Size(230, 20);
            this.dateEdit_FechaDeNacimiento.StyleController = this.layoutControl4;
            this.dateEdit_FechaDeNacimiento.TabIndex = 16;
            this.dateEdit_FechaDeNacimiento.EditValueChanged += new System.EventHandler(this.DateEditFechaDeNacimientoEditValueChanged);
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = global::CV.Interface.Properties.Resources.information_help;
            this.pictureEdit1.Location = new System.Drawing.Point(419, 51);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEdit1.Size = new System.Drawing.Size(20, 20);
            this.pictureEdit1.StyleController = this.layoutControl4;
            toolTipTitleItem2.Text = "No. de Expediente";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "El número de expediente puede ser generado automaticamente. Esta funcionalidad p" +
                "uede ser activada en el módulo de configuración del médico.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.pictureEdit1.SuperTip = superToolTip2;
            this.pictureEdit1.TabIndex = 24;
            this.pictureEdit1.ToolTipController = this.defaultToolTipController1.DefaultController;
            // 
            // memoEdit_Observaciones
            // 
            this.memoEdit_Observaciones.Location = new System.Drawing.Point(8, 425);
            this.memoEdit_Observaciones.Name = "memoEdit_Observaciones";
            this.memoEdit_Observaciones.Properties.MaxLength = 500;
            this.memoEdit_Observaciones.Size = new System.Drawing.Size(734, 156);
            this.memoEdit_Observaciones.StyleController = this.layoutControl4;
            this.memoEdit_Observaciones.TabIndex = 22;
            this.memoEdit_Observaciones.EditValueChanged += new System.EventHandler(this.MemoEditObservacionesEditValueChanged);
            // 
            // txtEdit_LugarDeNacimiento
            // 
            this.txtEdit_LugarDeNacimiento.Location = new System.Drawing.Point(124, 351);
            this.txtEdit_LugarDeNacimiento.Name = "txtEdit_LugarDeNacimiento";
            this.txtEdit_LugarDeNacimiento.Properties.MaxLength = 50;
            this.txtEdit_LugarDeNacimiento.Size = new System.Drawing.Size(230, 20);
            this.txtEdit_LugarDeNacimiento.StyleController = this.layoutControl4;
            this.txtEdit_LugarDeNacimiento.TabIndex = 18;
            this.txtEdit_LugarDeNacimiento.EditValueChanged += new System.EventHandler(this.TxtEditLugarDeNacimientoEditValueChanged);
            // 
            // txtEdit_TelefonoDomicilio
            // 
            this.txtEdit_TelefonoDomicilio.Location = new System.Drawing.Point(474, 351);
            this.txtEdit_TelefonoDomicilio.Name = "txtEdit_TelefonoDomicilio";
            this.txtEdit_TelefonoDomicilio.Properties.MaxLength = 20;
            this.txtEdit_TelefonoDomicilio.Size = new System.Drawing.Size(268, 20);
            this.txtEdit_TelefonoDomicilio.StyleController = this.layoutControl4;
            this.txtEdit_TelefonoDomicilio.TabIndex = 20;
            this.txtEdit_TelefonoDomicilio.EditValueChanged += new System.EventHandler(this.TxtEditTelefonoDomicilioEditValueChanged);
            // 
            // txtEdit_Titulo
            // 
            this.txtEdit_Titulo.Location = new System.Drawing.Point(124, 75);
            this.txtEdit_Titulo.Name = "txtEdit_Titulo";
            this.txtEdit_Titulo.Properties.MaxLength = 10;
            this.txtEdit_Titulo.Size = new System.Drawing.Size(315, 20);
            this.txtEdit_Titulo.StyleController = this.layoutControl4;
            this.txtEdit_Titulo.TabIndex = 1;
            this.txtEdit_Titulo.EditValueChanged += new System.EventHandler(this.TxtEditTituloEditValueChanged);
            // 
            // txtEdit_Nombre
            // 
            this.txtEdit_Nombre.Location = new System.Drawing.Point(124, 99);
            this.txtEdit_Nombre.Name = "txtEdit_Nombre";
            this.txtEdit_Nombre.Properties.Appearance.BackColor = System.Drawing.Color.LavenderBlush;
            this.txtEdit_Nombre.Properties.Appearance.Options.UseBackColor = true;
            this.txtEdit_Nombre.Properties.MaxLength = 25;
            this.txtEdit_Nombre.Size = new System.Drawing.Size(167, 20);
            this.txtEdit_Nombre.StyleController = this.layoutControl4;
            this.txtEdit_Nombre.TabIndex = 2;
            conditionValidationRule2.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule2.ErrorText = "El nombre del paciente es requerido.";
            conditionValidationRule2.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
            this.vp_Nombre.SetValidationRule(this.txtEdit_Nombre, conditionValidationRule2);
            this.txtEdit_Nombre.EditValueChanged += new System.EventHandler(this.TxtEditNombreEditValueChanged);
            // 
            // txtEdit_Email
            // 
            this.txtEdit_Email.Location = new System.Drawing.Point(124, 375);
            this.txtEdit_Email.Name = "txtEdit_Email";
            this.txtEdit_Email.Properties.Mask.EditMask = "([a-zA-Z0-9_\\-\\.]+)@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([a-zA-Z0-9\\-]+" +
                "\\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\\]?)";
            this.txtEdit_Email.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtEdit_Email.Properties.MaxLength = 85;
            this.txtEdit_Email.Size = new System.Drawing.Size(230, 20);
            this.txtEdit_Email.StyleController = this.layoutControl4;
            this.txtEdit_Email.TabIndex = 19;
            this.txtEdit_Email.EditValueChanged += new System.EventHandler(this.TxtEditEmailEditValueChanged);
            // 
            // txtEdit_SegundoNombre
            // 
            this.txtEdit_SegundoNombre.Location = new System.Drawing.Point(295, 99);
            this.txtEdit_SegundoNombre.Name = "txtEdit_SegundoNombre";
            this.txtEdit_SegundoNombre.Properties.MaxLength = 25;
            this.txtEdit_SegundoNombre.Size = new System.Drawing.Size(144, 20);
            this.txtEdit_SegundoNombre.StyleController = this.layoutControl4;
            this.txtEdit_SegundoNombre.TabIndex = 3;
            this.txtEdit_SegundoNombre.EditValueChanged += new System.EventHandler(this.TxtEditSegundoNombreEditValueChanged);
            // 
            // lue_Genero
            // 
            this.lue_Genero.Location = new System.Drawing.Point(124, 303);
            this.lue_Genero.Name = "lue_Genero";
            this.lue_Genero.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_Genero.Properties.DropDownRows = 3;
            this.lue_Genero.Properties.NullText = "";
            this.lue_Genero.Properties.PopupWidth = 100;
            this.lue_Genero.Properties.ShowFooter = false;
            this.lue_Genero.Properties.ShowHeader = false;
            this.lue_Genero.Size = new System.Drawing.Size(230, 20);
            this.lue_Genero.StyleController = this.layoutControl4;
            this.lue_Genero.TabIndex = 14;
            this.lue_Genero.EditValueChanged += new System.EventHandler(this.LueGeneroEditValueChanged);
            // 
            // txtEdit_Apellido
            // 
            this.txtEdit_Apellido.Location = new System.Drawing.Point(124, 123);
            this.txtEdit_Apellido.Name = "txtEdit_Apellido";
            this.txtEdit_Apellido.Properties.Appearance.BackColor = System.Drawing.Color.LavenderBlush;
            this.txtEdit_Apellido.Properties.Appearance.Options.UseBackColor = true;
            this.txtEdit_Apellido.Properties.MaxLength = 25;
            this.txtEdit_Apellido.Size = new System.Drawing.Size(167, 20);
            this.txtEdit_Apellido.StyleController = this.layoutControl4;
            this.txtEdit_Apellido.TabIndex = 4;
            conditionValidationRule3.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule3.ErrorText = "El Apellido del paciente es requerido.";
            conditionValidationRule3.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
            this.vp_Apellido.SetValidationRule(this.txtEdit_Apellido, conditionValidationRule3);
            this.txtEdit_Apellido.EditValueChanged += new System.EventHandler(this.TxtEditApellidoEditValueChanged);
            // 
            // txtEdit_SegundoApellido
            // 
            this.txtEdit_SegundoApellido.Location = new System.Drawing.Point(295, 123);
            this.txtEdit_SegundoApellido.Name = "txtEdit_SegundoApellido";
            this.txtEdit_SegundoApellido.Properties.MaxLength = 25;
            this.txtEdit_SegundoApellido.Size = new System.Drawing.Size(144, 20);
            this.txtEdit_SegundoApellido.StyleController = this.layoutControl4;
            this.txtEdit_SegundoApellido.TabIndex = 5;
            this.txtEdit_SegundoApellido.EditValueChanged += new System.EventHandler(this.TxtEditSegundoApellidoEditValueChanged);
            // 
            // memoEdit_Domicilio
            // 
            this.memoEdit_Domicilio.Location = new System.Drawing.Point(124, 147);
            this.memoEdit_Domicilio.Name = "memoEdit_Domicilio";
            this.memoEdit_Domicilio.Properties.MaxLength = 100;
            this.memoEdit_Domicilio.Size = new System.Drawing.Size(315, 56);
            this.memoEdit_Domicilio.StyleController = this.layoutControl4;
            this.memoEdit_Domicilio.TabIndex = 6;
            this.memoEdit_Domicilio.EditValueChanged += new System.EventHandler(this.MemoEditDomicilioEditValueChanged);
            // 
            // txtEdit_TelefonoOficina
            // 
            this.txtEdit_TelefonoOficina.Location = new System.Drawing.Point(474, 375);
            this.txtEdit_TelefonoOficina.Name = "txtEdit_TelefonoOficina";
            this.txtEdit_TelefonoOficina.Properties.MaxLength = 20;
            this.txtEdit_TelefonoOficina.Size = new System.Drawing.Size(268, 20);
            this.txtEdit_TelefonoOficina.StyleController = this.layoutControl4;
            this.txtEdit_TelefonoOficina.TabIndex = 21;
            this.txtEdit_TelefonoOficina.EditValueChanged += new System.EventHandler(this.TxtEditTelefonoOficinaEditValueChanged);
            // 
            // txtEdit_CodigoPostal
            // 
            this.txtEdit_CodigoPostal.Location = new System.Drawing.Point(124, 255);
            this.txtEdit_CodigoPostal.Name = "txtEdit_CodigoPostal";
            this.txtEdit_CodigoPostal.Properties.MaxLength = 10;
            this.txtEdit_CodigoPostal.Size = new System.Drawing.Size(316, 20);
            this.txtEdit_CodigoPostal.StyleController = this.layoutControl4;
            this.txtEdit_CodigoPostal.TabIndex = 12;
            this.txtEdit_CodigoPostal.EditValueChanged += new System.EventHandler(this.TxtEditCodigoPostalEditValueChanged);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "Root";
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemAlergias,
            this.layoutControlItem1,
            this.layoutControlItem30,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem35,
            this.layoutControlItem26,
            this.layoutControlItem15,
            this.layoutControlItem33,
            this.layoutControlItem18,
            this.layoutControlItem29,
            this.layoutControlItem11,
            this.emptySpaceItem20,
            this.layoutControlItem27,
            this.layoutControlItem28,
            this.layoutControlItem32,
            this.layoutControlItem10,
            this.emptySpaceItem1,
            this.layoutControlItem17,
            this.layoutControlItem16,
            this.layoutControlItem31,
            this.emptySpaceItem8,
            this.emptySpaceItem9,
            this.layoutControlItem13,
            this.layoutControlItem12,
            this.layoutControlItem14});
            this.layoutControlGroup4.Name = "Root";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup4.Size = new System.Drawing.Size(769, 589);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItemAlergias
            // 
            this.layoutControlItemAlergias.Control = this.label1;
            this.layoutControlItemAlergias.CustomizationFormText = "layoutControlItem34";
            this.layoutControlItemAlergias.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemAlergias.MaxSize = new System.Drawing.Size(0, 43);
            this.layoutControlItemAlergias.MinSize = new System.Drawing.Size(24, 43);
            this.layoutControlItemAlergias.Name = "layoutControlItemAlergias";
            this.layoutControlItemAlergias.Size = new System.Drawing.Size(738, 43);
            this.layoutControlItemAlergias.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemAlergias.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAlergias.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.txtEdit_ExpedienteNo;
            this.layoutControlItem1.CustomizationFormText = "Expediente No.";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 43);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(411, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(411, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(411, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Expediente No.";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(113, 13);
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.pictureEdit1;
            this.layoutControlItem30.CustomizationFormText = "layoutControlItem30";
            this.layoutControlItem30.Location = new System.Drawing.Point(411, 43);
            this.layoutControlItem30.MaxSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem30.MinSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(24, 24);
            this.layoutControlItem30.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem30.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem30.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.txtEdit_Titulo;
            this.layoutControlItem2.CustomizationFormText = "Título";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 67);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(435, 24);
            this.layoutControlItem2.Text = "Título";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(113, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem3.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem3.Control = this.txtEdit_Nombre;
            this.layoutControlItem3.CustomizationFormText = "Nombre(s)";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 91);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(287, 24);
            this.layoutControlItem3.Text = "Nombre(s)";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(113, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.txtEdit_SegundoNombre;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(287, 91);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(148, 24);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem5.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem5.Control = this.txtEdit_Apellido;
            this.layoutControlItem5.CustomizationFormText = "Apellido(s)";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 115);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(287, 24);
            this.layoutControlItem5.Text = "Apellido(s)";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(113, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.txtEdit_SegundoApellido;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(287, 115);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(148, 24);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.memoEdit_Domicilio;
            this.layoutControlItem7.CustomizationFormText = "Domicilio";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 139);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(0, 60);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(131, 60);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(435, 60);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Domicilio";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(113, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.txtEdit_Ciudad;
            this.layoutControlItem8.CustomizationFormText = "Ciudad";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 199);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(435, 24);
            this.layoutControlItem8.Text = "Ciudad";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(113, 13);
            // 
            // layoutControlItem35
            // 
            this.layoutControlItem35.Control = this.txtEdit_Estado;
            this.layoutControlItem35.CustomizationFormText = "Estado";
            this.layoutControlItem35.Location = new System.Drawing.Point(0, 223);
            this.layoutControlItem35.Name = "layoutControlItem35";
            this.layoutControlItem35.Size = new System.Drawing.Size(435, 24);
            this.layoutControlItem35.Text = "Estado";
            this.layoutControlItem35.TextSize = new System.Drawing.Size(113, 13);
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.memoEdit_Observaciones;
            this.layoutControlItem26.CustomizationFormText = "Observaciones";
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 401);
            this.layoutControlItem26.MinSize = new System.Drawing.Size(117, 36);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(738, 176);
            this.layoutControlItem26.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem26.Text = "Observaciones";
            this.layoutControlItem26.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem26.TextSize = new System.Drawing.Size(113, 13);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.dateEdit_FechaDeNacimiento;
            this.layoutControlItem15.CustomizationFormText = "Fecha de Nacimiento";
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 319);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(350, 24);
            this.layoutControlItem15.Text = "Fecha de Nacimiento";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(113, 13);
            // 
            // layoutControlItem33
            // 
            this.layoutControlItem33.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem33.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem33.Control = this.lue_Medico;
            this.layoutControlItem33.CustomizationFormText = "Médico";
            this.layoutControlItem33.Location = new System.Drawing.Point(0, 271);
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Size = new System.Drawing.Size(738, 24);
            this.layoutControlItem33.Text = "Médico";
            this.layoutControlItem33.TextSize = new System.Drawing.Size(113, 13);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.lue_Genero;
            this.layoutControlItem18.CustomizationFormText = "Sexo";
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 295);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(350, 24);
            this.layoutControlItem18.Text = "Sexo";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(113, 13);
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.txtEdit_SeguroSocial;
            this.layoutControlItem29.CustomizationFormText = "No. de Seguridad Social";
            this.layoutControlItem29.Location = new System.Drawing.Point(350, 295);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(388, 24);
            this.layoutControlItem29.Text = "No. de Seguridad Social";
            this.layoutControlItem29.TextSize = new System.Drawing.Size(113, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.picEdit_Paciente;
            this.layoutControlItem11.CustomizationFormText = "layoutControlItem11";
            this.layoutControlItem11.Location = new System.Drawing.Point(554, 43);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(184, 204);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // emptySpaceItem20
            // 
            this.emptySpaceItem20.AllowHotTrack = false;
            this.emptySpaceItem20.CustomizationFormText = "emptySpaceItem20";
            this.emptySpaceItem20.Location = new System.Drawing.Point(435, 115);
            this.emptySpaceItem20.MaxSize = new System.Drawing.Size(119, 0);
            this.emptySpaceItem20.MinSize = new System.Drawing.Size(119, 24);
            this.emptySpaceItem20.Name = "emptySpaceItem20";
            this.emptySpaceItem20.Size = new System.Drawing.Size(119, 132);
            this.emptySpaceItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem20.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.link_Agregar;
            this.layoutControlItem27.CustomizationFormText = "layoutControlItem27";
            this.layoutControlItem27.Location = new System.Drawing.Point(435, 43);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(119, 24);
            this.layoutControlItem27.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem27.TextVisible = false;
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.link_Eliminar;
            this.layoutControlItem28.CustomizationFormText = "layoutControlItem28";
            this.layoutControlItem28.Location = new System.Drawing.Point(435, 67);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(119, 24);
            this.layoutControlItem28.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem28.TextVisible = false;
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.link_WebCam;
            this.layoutControlItem32.CustomizationFormText = "layoutControlItem32";
            this.layoutControlItem32.Location = new System.Drawing.Point(435, 91);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Size = new System.Drawing.Size(119, 24);
            this.layoutControlItem32.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem32.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.txtEdit_CodigoPostal;
            this.layoutControlItem10.CustomizationFormText = "Código Postal";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 247);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(436, 24);
            this.layoutControlItem10.Text = "Código Postal";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(113, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(436, 247);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(302, 24);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.txtEdit_Edad;
            this.layoutControlItem17.CustomizationFormText = "Edad";
            this.layoutControlItem17.Location = new System.Drawing.Point(350, 319);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(364, 24);
            this.layoutControlItem17.Text = "Edad";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(113, 13);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.txtEdit_LugarDeNacimiento;
            this.layoutControlItem16.CustomizationFormText = "Lugar de Nacimiento";
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 343);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(350, 24);
            this.layoutControlItem16.Text = "Lugar de Nacimiento";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(113, 13);
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.pictureEdit2;
            this.layoutControlItem31.CustomizationFormText = "layoutControlItem31";
            this.layoutControlItem31.Location = new System.Drawing.Point(714, 319);
            this.layoutControlItem31.MaxSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem31.MinSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new System.Drawing.Size(24, 24);
            this.layoutControlItem31.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem31.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem31.TextVisible = false;
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.CustomizationFormText = "emptySpaceItem8";
            this.emptySpaceItem8.Location = new System.Drawing.Point(0, 391);
            this.emptySpaceItem8.MaxSize = new System.Drawing.Size(738, 10);
            this.emptySpaceItem8.MinSize = new System.Drawing.Size(738, 10);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(738, 10);
            this.emptySpaceItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem9
            // 
            this.emptySpaceItem9.AllowHotTrack = false;
            this.emptySpaceItem9.CustomizationFormText = "emptySpaceItem9";
            this.emptySpaceItem9.Location = new System.Drawing.Point(738, 0);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(19, 577);
            this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.txtEdit_TelefonoOficina;
            this.layoutControlItem13.CustomizationFormText = "Teléfono Oficina";
            this.layoutControlItem13.Location = new System.Drawing.Point(350, 367);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(388, 24);
            this.layoutControlItem13.Text = "Teléfono Oficina";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(113, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.txtEdit_TelefonoDomicilio;
            this.layoutControlItem12.CustomizationFormText = "Teléfono Dom.";
            this.layoutControlItem12.Location = new System.Drawing.Point(350, 343);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(388, 24);
            this.layoutControlItem12.Text = "Teléfono Dom.";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(113, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.txtEdit_Email;
            this.layoutControlItem14.CustomizationFormText = "Correo Electrónico";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 367);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(350, 24);
            this.layoutControlItem14.Text = "Correo Electrónico";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(113, 13);
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.xtraTabControl1);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsFocus.EnableAutoTabOrder = false;
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(897, 601);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Top;
            this.xtraTabControl1.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            this.xtraTabControl1.Location = new System.Drawing.Point(3, 3);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(891, 595);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.layoutControl4);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(769, 589);
            this.xtraTabPage1.Text = "Información Personal";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.layoutControl3);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(769, 589);
            this.xtraTabPage2.Text = "Información Adicional";
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.txtEdit_ViviendaTipo);
            this.layoutControl3.Controls.Add(this.lue_ViviendaTipo);
            this.layoutControl3.Controls.Add(this.txtEdit_Vivienda);
            this.layoutControl3.Controls.Add(this.lue_Vivienda);
            this.layoutControl3.Controls.Add(this.txtEdit_EstadoCivil);
            this.layoutControl3.Controls.Add(this.txtEdit_Ocupacion);
            this.layoutControl3.Controls.Add(this.txtEdit_NombreMadre);
            this.layoutControl3.Controls.Add(this.txtEdit_NombrePadre);
            this.layoutControl3.Controls.Add(this.txtEdit_NombrePareja);
            this.layoutControl3.Controls.Add(this.txtEdit_Procedencia);
            this.layoutControl3.Controls.Add(this.txtEdit_Escolaridad);
            this.layoutControl3.Controls.Add(this.txtEdit_CompanyName);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(0, 0);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(957, 310, 650, 400);
            this.layoutControl3.Root = this.layoutControlGroup3;
            this.layoutControl3.Size = new System.Drawing.Size(769, 589);
            this.layoutControl3.TabIndex = 0;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // txtEdit_ViviendaTipo
            // 
            this.txtEdit_ViviendaTipo.Location = new System.Drawing.Point(477, 142);
            this.txtEdit_ViviendaTipo.Name = "txtEdit_ViviendaTipo";
            this.txtEdit_ViviendaTipo.Properties.MaxLength = 100;
            this.txtEdit_ViviendaTipo.Properties.ReadOnly = true;
            this.txtEdit_ViviendaTipo.Size = new System.Drawing.Size(265, 20);
            this.txtEdit_ViviendaTipo.StyleController = this.layoutControl3;
            this.txtEdit_ViviendaTipo.TabIndex = 11;
            // 
            // lue_ViviendaTipo
            // 
            this.lue_ViviendaTipo.Location = new System.Drawing.Point(123, 142);
            this.lue_ViviendaTipo.Name = "lue_ViviendaTipo";
            this.lue_ViviendaTipo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_ViviendaTipo.Properties.DropDownRows = 4;
            this.lue_ViviendaTipo.Properties.NullText = "";
            this.lue_ViviendaTipo.Size = new System.Drawing.Size(323, 20);
            this.lue_ViviendaTipo.StyleController = this.layoutControl3;
            this.lue_ViviendaTipo.TabIndex = 10;
            this.lue_ViviendaTipo.EditValueChanged += new System.EventHandler(this.lue_ViviendaTipo_EditValueChanged);
            // 
            // txtEdit_Vivienda
            // 
            this.txtEdit_Vivienda.Location = new System.Drawing.Point(477, 118);
            this.txtEdit_Vivienda.Name = "txtEdit_Vivienda";
            this.txtEdit_Vivienda.Properties.MaxLength = 100;
            this.txtEdit_Vivienda.Properties.ReadOnly = true;
            this.txtEdit_Vivienda.Size = new System.Drawing.Size(265, 20);
            this.txtEdit_Vivienda.StyleController = this.layoutControl3;
            this.txtEdit_Vivienda.TabIndex = 8;
            // 
            // lue_Vivienda
            // 
            this.lue_Vivienda.Location = new System.Drawing.Point(123, 118);
            this.lue_Vivienda.Name = "lue_Vivienda";
            this.lue_Vivienda.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_Vivienda.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Casa", "Casa")});
            this.lue_Vivienda.Properties.DropDownRows = 8;
            this.lue_Vivienda.Properties.NullText = "";
            this.lue_Vivienda.Size = new System.Drawing.Size(323, 20);
            this.lue_Vivienda.StyleController = this.layoutControl3;
            this.lue_Vivienda.TabIndex = 7;
            this.lue_Vivienda.EditValueChanged += new System.EventHandler(this.lue_Vivienda_EditValueChanged);
            // 
            // txtEdit_EstadoCivil
            // 
            this.txtEdit_EstadoCivil.Location = new System.Drawing.Point(123, 56);
            this.txtEdit_EstadoCivil.Name = "txtEdit_EstadoCivil";
            this.txtEdit_EstadoCivil.Properties.MaxLength = 50;
            this.txtEdit_EstadoCivil.Size = new System.Drawing.Size(204, 20);
            this.txtEdit_EstadoCivil.StyleController = this.layoutControl3;
            this.txtEdit_EstadoCivil.TabIndex = 4;
            this.txtEdit_EstadoCivil.EditValueChanged += new System.EventHandler(this.TxtEditEstadoCivilEditValueChanged);
            // 
            // txtEdit_Ocupacion
            // 
            this.txtEdit_Ocupacion.EditValue = "";
            this.txtEdit_Ocupacion.Location = new System.Drawing.Point(123, 8);
            this.txtEdit_Ocupacion.Name = "txtEdit_Ocupacion";
            this.txtEdit_Ocupacion.Properties.MaxLength = 50;
            this.txtEdit_Ocupacion.Size = new System.Drawing.Size(204, 20);
            this.txtEdit_Ocupacion.StyleController = this.layoutControl3;
            this.txtEdit_Ocupacion.TabIndex = 0;
            this.txtEdit_Ocupacion.EditValueChanged += new System.EventHandler(this.TxtEditOcupacionEditValueChanged);
            // 
            // txtEdit_NombreMadre
            // 
            this.txtEdit_NombreMadre.Location = new System.Drawing.Point(446, 8);
            this.txtEdit_NombreMadre.Name = "txtEdit_NombreMadre";
            this.txtEdit_NombreMadre.Properties.MaxLength = 50;
            this.txtEdit_NombreMadre.Size = new System.Drawing.Size(296, 20);
            this.txtEdit_NombreMadre.StyleController = this.layoutControl3;
            this.txtEdit_NombreMadre.TabIndex = 1;
            this.txtEdit_NombreMadre.EditValueChanged += new System.EventHandler(this.TxtEditNombreMadreEditValueChanged);
            // 
            // txtEdit_NombrePadre
            // 
            this.txtEdit_NombrePadre.Location = new System.Drawing.Point(446, 32);
            this.txtEdit_NombrePadre.Name = "txtEdit_NombrePadre";
            this.txtEdit_NombrePadre.Properties.MaxLength = 50;
            this.txtEdit_NombrePadre.Size = new System.Drawing.Size(296, 20);
            this.txtEdit_NombrePadre.StyleController = this.layoutControl3;
            this.txtEdit_NombrePadre.TabIndex = 3;
            this.txtEdit_NombrePadre.EditValueChanged += new System.EventHandler(this.TxtEditNombrePadreEditValueChanged);
            // 
            // txtEdit_NombrePareja
            // 
            this.txtEdit_NombrePareja.Location = new System.Drawing.Point(446, 56);
            this.txtEdit_NombrePareja.Name = "txtEdit_NombrePareja";
            this.txtEdit_NombrePareja.Properties.MaxLength = 50;
            this.txtEdit_NombrePareja.Size = new System.Drawing.Size(296, 20);
            this.txtEdit_NombrePareja.StyleController = this.layoutControl3;
            this.txtEdit_NombrePareja.TabIndex = 5;
            this.txtEdit_NombrePareja.EditValueChanged += new System.EventHandler(this.TxtEditNombreParejaEditValueChanged);
            // 
            // txtEdit_Procedencia
            // 
            this.txtEdit_Procedencia.Location = new System.Drawing.Point(123, 80);
            this.txtEdit_Procedencia.Name = "txtEdit_Procedencia";
            this.txtEdit_Procedencia.Properties.MaxLength = 50;
            this.txtEdit_Procedencia.Size = new System.Drawing.Size(619, 20);
            this.txtEdit_Procedencia.StyleController = this.layoutControl3;
            this.txtEdit_Procedencia.TabIndex = 6;
            this.txtEdit_Procedencia.EditValueChanged += new System.EventHandler(this.TxtEditProcedenciaEditValueChanged);
            // 
            // txtEdit_Escolaridad
            // 
            this.txtEdit_Escolaridad.Location = new System.Drawing.Point(123, 32);
            this.txtEdit_Escolaridad.Name = "txtEdit_Escolaridad";
            this.txtEdit_Escolaridad.Properties.MaxLength = 50;
            this.txtEdit_Escolaridad.Size = new System.Drawing.Size(204, 20);
            this.txtEdit_Escolaridad.StyleController = this.layoutControl3;
            this.txtEdit_Escolaridad.TabIndex = 2;
            this.txtEdit_Escolaridad.EditValueChanged += new System.EventHandler(this.TxtEditEscolaridadEditValueChanged);
            // 
            // txtEdit_CompanyName
            // 
            this.txtEdit_CompanyName.Location = new System.Drawing.Point(123, 166);
            this.txtEdit_CompanyName.Name = "txtEdit_CompanyName";
            this.txtEdit_CompanyName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtEdit_CompanyName.Properties.MaxLength = 150;
            this.txtEdit_CompanyName.Size = new System.Drawing.Size(619, 20);
            this.txtEdit_CompanyName.StyleController = this.layoutControl3;
            this.txtEdit_CompanyName.TabIndex = 9;
            this.txtEdit_CompanyName.TextChanged += new System.EventHandler(this.txtEdit_CompanyName_TextChanged);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "Root";
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem25,
            this.layoutControlItem22,
            this.layoutControlItem21,
            this.layoutControlItem19,
            this.layoutControlItem23,
            this.layoutControlItem20,
            this.layoutControlItem24,
            this.layoutControlItem36,
            this.layoutControlItem37,
            this.layoutControlItem38,
            this.emptySpaceItem5,
            this.emptySpaceItem6,
            this.emptySpaceItem11,
            this.layoutControlItem39,
            this.layoutControlItem34});
            this.layoutControlGroup3.Name = "Root";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup3.Size = new System.Drawing.Size(769, 589);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.txtEdit_Procedencia;
            this.layoutControlItem25.CustomizationFormText = "Procedencia";
            this.layoutControlItem25.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(738, 24);
            this.layoutControlItem25.Text = "Procedencia";
            this.layoutControlItem25.TextSize = new System.Drawing.Size(112, 13);
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.txtEdit_NombreMadre;
            this.layoutControlItem22.CustomizationFormText = "Nombre de la Madre";
            this.layoutControlItem22.Location = new System.Drawing.Point(323, 0);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(415, 24);
            this.layoutControlItem22.Text = "Nombre de la Madre";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(112, 13);
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.txtEdit_NombrePadre;
            this.layoutControlItem21.CustomizationFormText = "Nombre del Padre";
            this.layoutControlItem21.Location = new System.Drawing.Point(323, 24);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(415, 24);
            this.layoutControlItem21.Text = "Nombre del Padre";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(112, 13);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.txtEdit_Ocupacion;
            this.layoutControlItem19.CustomizationFormText = "Ocupación";
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(323, 24);
            this.layoutControlItem19.Text = "Ocupación";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(112, 13);
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.txtEdit_NombrePareja;
            this.layoutControlItem23.CustomizationFormText = "Nombre de Pareja";
            this.layoutControlItem23.Location = new System.Drawing.Point(323, 48);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(415, 24);
            this.layoutControlItem23.Text = "Nombre de Pareja";
            this.layoutControlItem23.TextSize = new System.Drawing.Size(112, 13);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.txtEdit_Escolaridad;
            this.layoutControlItem20.CustomizationFormText = "Escolaridad";
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(323, 24);
            this.layoutControlItem20.Text = "Escolaridad";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(112, 13);
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.txtEdit_EstadoCivil;
            this.layoutControlItem24.CustomizationFormText = "Estado Civil";
            this.layoutControlItem24.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(323, 24);
            this.layoutControlItem24.Text = "Estado Civil";
            this.layoutControlItem24.TextSize = new System.Drawing.Size(112, 13);
            // 
            // layoutControlItem36
            // 
            this.layoutControlItem36.Control = this.lue_Vivienda;
            this.layoutControlItem36.CustomizationFormText = "Tipo de Vivienda";
            this.layoutControlItem36.Location = new System.Drawing.Point(0, 110);
            this.layoutControlItem36.Name = "layoutControlItem36";
            this.layoutControlItem36.Size = new System.Drawing.Size(442, 24);
            this.layoutControlItem36.Text = "Tipo de Vivienda";
            this.layoutControlItem36.TextSize = new System.Drawing.Size(112, 13);
            // 
            // layoutControlItem37
            // 
            this.layoutControlItem37.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem37.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItem37.Control = this.txtEdit_Vivienda;
            this.layoutControlItem37.CustomizationFormText = "Otra";
            this.layoutControlItem37.Location = new System.Drawing.Point(442, 110);
            this.layoutControlItem37.Name = "layoutControlItem37";
            this.layoutControlItem37.Size = new System.Drawing.Size(296, 24);
            this.layoutControlItem37.Text = "Otra";
            this.layoutControlItem37.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem37.TextSize = new System.Drawing.Size(22, 13);
            this.layoutControlItem37.TextToControlDistance = 5;
            // 
            // layoutControlItem38
            // 
            this.layoutControlItem38.Control = this.txtEdit_CompanyName;
            this.layoutControlItem38.CustomizationFormText = "Empresa donde trabaja";
            this.layoutControlItem38.Location = new System.Drawing.Point(0, 158);
            this.layoutControlItem38.Name = "layoutControlItem38";
            this.layoutControlItem38.Size = new System.Drawing.Size(738, 24);
            this.layoutControlItem38.Text = "Empresa donde trabaja";
            this.layoutControlItem38.TextSize = new System.Drawing.Size(112, 13);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 96);
            this.emptySpaceItem5.MaxSize = new System.Drawing.Size(738, 14);
            this.emptySpaceItem5.MinSize = new System.Drawing.Size(738, 14);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(738, 14);
            this.emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 182);
            this.emptySpaceItem6.MaxSize = new System.Drawing.Size(738, 0);
            this.emptySpaceItem6.MinSize = new System.Drawing.Size(738, 24);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(738, 395);
            this.emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem11
            // 
            this.emptySpaceItem11.AllowHotTrack = false;
            this.emptySpaceItem11.CustomizationFormText = "emptySpaceItem11";
            this.emptySpaceItem11.Location = new System.Drawing.Point(738, 0);
            this.emptySpaceItem11.Name = "emptySpaceItem11";
            this.emptySpaceItem11.Size = new System.Drawing.Size(19, 577);
            this.emptySpaceItem11.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem39
            // 
            this.layoutControlItem39.Control = this.lue_ViviendaTipo;
            this.layoutControlItem39.CustomizationFormText = "Su vivienda es";
            this.layoutControlItem39.Location = new System.Drawing.Point(0, 134);
            this.layoutControlItem39.Name = "layoutControlItem39";
            this.layoutControlItem39.Size = new System.Drawing.Size(442, 24);
            this.layoutControlItem39.Text = "Su vivienda es";
            this.layoutControlItem39.TextSize = new System.Drawing.Size(112, 13);
            // 
            // layoutControlItem34
            // 
            this.layoutControlItem34.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem34.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItem34.Control = this.txtEdit_ViviendaTipo;
            this.layoutControlItem34.CustomizationFormText = "Otra";
            this.layoutControlItem34.Location = new System.Drawing.Point(442, 134);
            this.layoutControlItem34.Name = "layoutControlItem34";
            this.layoutControlItem34.Size = new System.Drawing.Size(296, 24);
            this.layoutControlItem34.Text = "Otra";
            this.layoutControlItem34.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem34.TextSize = new System.Drawing.Size(22, 13);
            this.layoutControlItem34.TextToControlDistance = 5;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9});
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(897, 601);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.xtraTabControl1;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(895, 599);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // textEdit2
            // 
            this.textEdit2.Location = new System.Drawing.Point(114, 437);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Size = new System.Drawing.Size(230, 20);
            this.textEdit2.TabIndex = 17;
            // 
            // vp_Nombre
            // 
            this.vp_Nombre.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Manual;
            // 
            // vp_Apellido
            // 
            this.vp_Apellido.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Manual;
            // 
            // openFileDialog_Foto
            // 
            this.openFileDialog_Foto.FileName = "openFileDialog1";
            // 
            // vp_ExpedienteNo
            // 
            this.vp_ExpedienteNo.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Manual;
            // 
            // CtrlPacientes
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.Default);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl2);
            this.Name = "CtrlPacientes";
            this.Size = new System.Drawing.Size(897, 601);
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_Estado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).EndInit();
            this.layoutControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lue_Medico.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdit_Paciente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_Ciudad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_SeguroSocial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_ExpedienteNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_Edad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_FechaDeNacimiento.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_FechaDeNacimiento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observaciones.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_LugarDeNacimiento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_TelefonoDomicilio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_Titulo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_Nombre.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_Email.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_SegundoNombre.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Genero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_Apellido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_SegundoApellido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Domicilio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_TelefonoOficina.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_CodigoPostal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAlergias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_ViviendaTipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_ViviendaTipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_Vivienda.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Vivienda.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_EstadoCivil.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_Ocupacion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_NombreMadre.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_NombrePadre.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_NombrePareja.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_Procedencia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_Escolaridad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit_CompanyName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vp_Nombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vp_Apellido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vp_ExpedienteNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vp_Medico)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit txtEdit_ExpedienteNo;
        private DevExpress.XtraEditors.TextEdit txtEdit_SegundoNombre;
        private DevExpress.XtraEditors.TextEdit txtEdit_Nombre;
        private DevExpress.XtraEditors.TextEdit txtEdit_Titulo;
        private DevExpress.XtraEditors.TextEdit txtEdit_SegundoApellido;
        private DevExpress.XtraEditors.TextEdit txtEdit_Apellido;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Domicilio;
        private DevExpress.XtraEditors.TextEdit txtEdit_CodigoPostal;
        private DevExpress.XtraEditors.PictureEdit picEdit_Paciente;
        private DevExpress.XtraEditors.TextEdit txtEdit_TelefonoOficina;
        private DevExpress.XtraEditors.TextEdit txtEdit_TelefonoDomicilio;
        private DevExpress.XtraEditors.TextEdit txtEdit_Edad;
        private DevExpress.XtraEditors.TextEdit txtEdit_LugarDeNacimiento;
        private DevExpress.XtraEditors.TextEdit txtEdit_EstadoCivil;
        private DevExpress.XtraEditors.TextEdit txtEdit_NombrePareja;
        private DevExpress.XtraEditors.TextEdit txtEdit_NombreMadre;
        private DevExpress.XtraEditors.TextEdit txtEdit_NombrePadre;
        private DevExpress.XtraEditors.TextEdit txtEdit_Escolaridad;
        private DevExpress.XtraEditors.TextEdit txtEdit_Ocupacion;
        private DevExpress.XtraEditors.LookUpEdit lue_Genero;
        private DevExpress.XtraEditors.TextEdit txtEdit_Procedencia;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observaciones;
        private DevExpress.XtraEditors.TextEdit txtEdit_Email;
        private DevExpress.XtraEditors.DateEdit dateEdit_FechaDeNacimiento;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAlergias;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider vp_Nombre;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider vp_Apellido;
        private System.Windows.Forms.LinkLabel link_Agregar;
        private System.Windows.Forms.LinkLabel link_Eliminar;
        private DevExpress.XtraEditors.XtraOpenFileDialog openFileDialog_Foto;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider vp_ExpedienteNo;
        private DevExpress.XtraEditors.TextEdit txtEdit_SeguroSocial;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.PictureEdit pictureEdit2;
        private DevExpress.Utils.DefaultToolTipController defaultToolTipController1;
        private System.Windows.Forms.LinkLabel link_WebCam;
        private DevExpress.XtraEditors.LookUpEdit lue_Medico;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider vp_Medico;
        private DevExpress.XtraEditors.ComboBoxEdit txtEdit_Ciudad;
        private DevExpress.XtraEditors.ComboBoxEdit txtEdit_Estado;
        private DevExpress.XtraEditors.LookUpEdit lue_ViviendaTipo;
        private DevExpress.XtraEditors.TextEdit txtEdit_Vivienda;
        private DevExpress.XtraEditors.LookUpEdit lue_Vivienda;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.TextEdit txtEdit_ViviendaTipo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        private DevExpress.XtraEditors.ComboBoxEdit txtEdit_CompanyName;
    }
}
