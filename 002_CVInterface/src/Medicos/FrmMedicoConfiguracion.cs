/*
 * Shows and saves one user's personal settings: patient access options through an embedded
 * control, the prescription (Receta) type and template, and whether expediente numbers are
 * generated automatically. The constructor builds the services, then LoadForm looks up the Medico
 * for the user and LoadData fills each section from stored user settings. Edits set the shared
 * _globalModifiedData flag. Save writes patient access first, then the Receta type and path, and
 * the auto-number setting only if the path passed validation. Closing offers to save when either
 * this flag or the control's own flag is set, and the advanced-type buttons import, export, edit
 * or delete a custom report layout.
 */
using CV.Core.Entities;
using CV.Core.Enums;
using CV.Core.Services.Branding;
using CV.Data.DataProvider;
using CV.Interface.Pacientes;
using CV.Interface.Properties;
using CV.Interface.Receta;
using CV.Interface.ReportDesigner;
using CV.Services;
using CV.Services.Consultas;
using CV.Services.Interfaces;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CV.Interface.Medicos
{
  public class FrmMedicoConfiguracion : XtraForm
  {
    #region Constructor y Destructor
    /// <summary>
    /// The order matters here: controls must exist and _usuario must be set before LoadForm runs,
    /// because LoadReceta reads _usuario.Id and writes into the controls.
    /// </summary>
    public FrmMedicoConfiguracion(Usuario usuario)
    {
      InitializeComponent();
      _usuario = usuario;
      _configurationUsuarioService = new ConfigurationUsuarioService();
      _medicoService = new MedicoService();
      _recetaReportService = new RecetaReportService();

      BrandUi();
      LoadForm(_usuario.Id);
    }
    #endregion

    #region Windows Forms Designer

    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem14;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem15;
    private Controls.Medicos.CtrlPacienteAcceso ctrlPacienteAcceso1;
    private System.Windows.Forms.GroupBox groupBox_Receta;
    private DevExpress.XtraEditors.TextEdit textEdit_RecetaPath;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.SimpleButton btn_Receta;
    private DevExpress.XtraEditors.XtraOpenFileDialog openFileDialog_Receta;
    private CheckEdit checkEdit_DefaultReceta;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.CheckBox chkAutoGenerateExpedienteNo;
    private System.Windows.Forms.Label label1;
    private DevExpress.XtraEditors.SimpleButton btn_AutoGenerateExpedienteNo;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Medico;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Configuracion;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Save;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Close;
    private LabelControl labelControl2;
    private System.Windows.Forms.Label label_LinePath;
    private PanelControl panelControl_RecetaPath;
    private PanelControl panelControl_RecetaAvanzada;
    private LabelControl labelControl4;
    private LabelControl labelControl5;
    private SimpleButton btnRecetaAvdImport;
    private SimpleButton btnRecetaAvdEdit;
    private PanelControl panelControl_RecetaBasica;
    private LookUpEdit lookUpEdit_RecetaType;
    private LabelControl labelControl7;
    private SimpleButton btnRecetaAvdDelete;
    private LabelControl labelControl6;
    private SimpleButton btnRecetaAvdExport;
    private XtraSaveFileDialog saveFileDialog_ExportReceta;
    private XtraOpenFileDialog openFileDialog_ImportReceta;
    private System.Windows.Forms.LinkLabel link_instrucciones;

    //NOTE: The following procedure is required by the Windows Forms Designer
    //It can be modified using the Windows Forms Designer.  
    //Do not modify it using the code editor.
    protected override void Dispose(bool disposing)
    {
      // Releases the dialogs and other components registered in the components container when the
      // form is disposed explicitly.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    //NOTE: The following procedure is required by the Windows Forms Designer
    //It can be modified using the Windows Forms Designer.  
    //Do not modify it using the code editor.
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Builds the layout and hooks the click, check and edit-value handlers below to their
    /// controls. The advanced panel, the path panel and the path text box all start hidden; the
    /// type lookup and checkbox handlers decide what becomes visible.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMedicoConfiguracion));
      this.emptySpaceItem14 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.emptySpaceItem15 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.groupBox_Receta = new System.Windows.Forms.GroupBox();
      this.panelControl_RecetaAvanzada = new DevExpress.XtraEditors.PanelControl();
      this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
      this.btnRecetaAvdDelete = new DevExpress.XtraEditors.SimpleButton();
      this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
      this.btnRecetaAvdExport = new DevExpress.XtraEditors.SimpleButton();
      this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
      this.btnRecetaAvdImport = new DevExpress.XtraEditors.SimpleButton();
      this.btnRecetaAvdEdit = new DevExpress.XtraEditors.SimpleButton();
      this.lookUpEdit_RecetaType = new DevExpress.XtraEditors.LookUpEdit();
      this.ribbonControl_Medico = new DevExpress.XtraBars.Ribbon.RibbonControl();
      this.barButtonItem_Save = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_Close = new DevExpress.XtraBars.BarButtonItem();
      this.ribbonPage_Configuracion = new DevExpress.XtraBars.Ribbon.RibbonPage();
      this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.checkEdit_DefaultReceta = new DevExpress.XtraEditors.CheckEdit();
      this.panelControl_RecetaPath = new DevExpress.XtraEditors.PanelControl();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_RecetaPath = new DevExpress.XtraEditors.TextEdit();
      this.btn_Receta = new DevExpress.XtraEditors.SimpleButton();
      this.panelControl_RecetaBasica = new DevExpress.XtraEditors.PanelControl();
      this.openFileDialog_Receta = new DevExpress.XtraEditors.XtraOpenFileDialog(this.components);
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.btn_AutoGenerateExpedienteNo = new DevExpress.XtraEditors.SimpleButton();
      this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
      this.label1 = new System.Windows.Forms.Label();
      this.chkAutoGenerateExpedienteNo = new System.Windows.Forms.CheckBox();
      this.ctrlPacienteAcceso1 = new CV.Interface.Controls.Medicos.CtrlPacienteAcceso();
      this.label_LinePath = new System.Windows.Forms.Label();
      this.saveFileDialog_ExportReceta = new DevExpress.XtraEditors.XtraSaveFileDialog(this.components);
      this.openFileDialog_ImportReceta = new DevExpress.XtraEditors.XtraOpenFileDialog(this.components);
      this.link_instrucciones = new System.Windows.Forms.LinkLabel();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem14)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem15)).BeginInit();
      this.groupBox_Receta.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl_RecetaAvanzada)).BeginInit();
      this.panelControl_RecetaAvanzada.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_RecetaType.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Medico)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEdit_DefaultReceta.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl_RecetaPath)).BeginInit();
      this.panelControl_RecetaPath.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_RecetaPath.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl_RecetaBasica)).BeginInit();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // emptySpaceItem14
      // 
      this.emptySpaceItem14.AllowHotTrack = false;
      this.emptySpaceItem14.CustomizationFormText = "emptySpaceItem14";
      this.emptySpaceItem14.Location = new System.Drawing.Point(0, 89);
      this.emptySpaceItem14.Name = "emptySpaceItem14";
      this.emptySpaceItem14.Size = new System.Drawing.Size(520, 25);
      this.emptySpaceItem14.TextSize = new System.Drawing.Size(0, 0);
      // 
      // emptySpaceItem15
      // 
      this.emptySpaceItem15.AllowHotTrack = false;
      this.emptySpaceItem15.CustomizationFormText = "emptySpaceItem15";
      this.emptySpaceItem15.Location = new System.Drawing.Point(260, 0);
      this.emptySpaceItem15.Name = "emptySpaceItem15";
      this.emptySpaceItem15.Size = new System.Drawing.Size(260, 31);
      this.emptySpaceItem15.TextSize = new System.Drawing.Size(0, 0);
      // 
      // groupBox_Receta
      // 
      this.groupBox_Receta.Controls.Add(this.link_instrucciones);
      this.groupBox_Receta.Controls.Add(this.panelControl_RecetaAvanzada);
      this.groupBox_Receta.Controls.Add(this.lookUpEdit_RecetaType);
      this.groupBox_Receta.Controls.Add(this.labelControl2);
      this.groupBox_Receta.Controls.Add(this.checkEdit_DefaultReceta);
      this.groupBox_Receta.Controls.Add(this.panelControl_RecetaPath);
      this.groupBox_Receta.Controls.Add(this.panelControl_RecetaBasica);
      this.groupBox_Receta.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.groupBox_Receta.Location = new System.Drawing.Point(542, 129);
      this.groupBox_Receta.Name = "groupBox_Receta";
      this.groupBox_Receta.Size = new System.Drawing.Size(412, 253);
      this.groupBox_Receta.TabIndex = 2;
      this.groupBox_Receta.TabStop = false;
      this.groupBox_Receta.Text = "Configurar Receta";
      // 
      // panelControl_RecetaAvanzada
      // 
      this.panelControl_RecetaAvanzada.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl_RecetaAvanzada.Controls.Add(this.labelControl7);
      this.panelControl_RecetaAvanzada.Controls.Add(this.btnRecetaAvdDelete);
      this.panelControl_RecetaAvanzada.Controls.Add(this.labelControl6);
      this.panelControl_RecetaAvanzada.Controls.Add(this.btnRecetaAvdExport);
      this.panelControl_RecetaAvanzada.Controls.Add(this.labelControl4);
      this.panelControl_RecetaAvanzada.Controls.Add(this.labelControl5);
      this.panelControl_RecetaAvanzada.Controls.Add(this.btnRecetaAvdImport);
      this.panelControl_RecetaAvanzada.Controls.Add(this.btnRecetaAvdEdit);
      this.panelControl_RecetaAvanzada.Location = new System.Drawing.Point(4, 64);
      this.panelControl_RecetaAvanzada.Name = "panelControl_RecetaAvanzada";
      this.panelControl_RecetaAvanzada.Size = new System.Drawing.Size(405, 178);
      this.panelControl_RecetaAvanzada.TabIndex = 7;
      this.panelControl_RecetaAvanzada.Visible = false;
      // 
      // labelControl7
      // 
      this.labelControl7.Location = new System.Drawing.Point(147, 137);
      this.labelControl7.Name = "labelControl7";
      this.labelControl7.Size = new System.Drawing.Size(235, 26);
      this.labelControl7.TabIndex = 12;
      this.labelControl7.Text = "Presiona el botón \"Borrar Diseño\" para ELIMINAR \r\ncualquier personalización hech" +
    "a a la Receta.\r\n";

      // 
      // btnRecetaAvdDelete
      // 
      this.btnRecetaAvdDelete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRecetaAvdDelete.ImageOptions.Image")));
      this.btnRecetaAvdDelete.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
      this.btnRecetaAvdDelete.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.Default;
      this.btnRecetaAvdDelete.Location = new System.Drawing.Point(10, 133);
      this.btnRecetaAvdDelete.Name = "btnRecetaAvdDelete";
      this.btnRecetaAvdDelete.Size = new System.Drawing.Size(125, 35);
      this.btnRecetaAvdDelete.TabIndex = 11;
      this.btnRecetaAvdDelete.Text = "Borrar Diseño";
      this.btnRecetaAvdDelete.Click += new System.EventHandler(this.BtnRecetaAvdDeleteClick);
      // 
      // labelControl6
      // 
      this.labelControl6.Location = new System.Drawing.Point(147, 96);
      this.labelControl6.Name = "labelControl6";
      this.labelControl6.Size = new System.Drawing.Size(248, 26);
      this.labelControl6.TabIndex = 10;
      this.labelControl6.Text = "Presiona el botón \"Exportar Diseño\" para expotar el \r\ndiseño de tu receta a un ar" +
    "chivo REPX.";

      // 
      // btnRecetaAvdExport
      // 
      this.btnRecetaAvdExport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRecetaAvdExport.ImageOptions.Image")));
      this.btnRecetaAvdExport.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
      this.btnRecetaAvdExport.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.Default;
      this.btnRecetaAvdExport.Location = new System.Drawing.Point(10, 92);
      this.btnRecetaAvdExport.Name = "btnRecetaAvdExport";
      this.btnRecetaAvdExport.Size = new System.Drawing.Size(125, 35);
      this.btnRecetaAvdExport.TabIndex = 9;
      this.btnRecetaAvdExport.Text = "Exportar Diseño";
      this.btnRecetaAvdExport.Click += new System.EventHandler(this.BtnRecetaAvdExportClick);
      // 
      // labelControl4
      // 
      this.labelControl4.Location = new System.Drawing.Point(148, 22);
      this.labelControl4.Name = "labelControl4";
      this.labelControl4.Size = new System.Drawing.Size(151, 13);
      this.labelControl4.TabIndex = 3;
      this.labelControl4.Text = "Modifica el diseño de la Receta.\r\n";

      // 
      // labelControl5
      // 
      this.labelControl5.Location = new System.Drawing.Point(148, 55);
      this.labelControl5.Name = "labelControl5";
      this.labelControl5.Size = new System.Drawing.Size(236, 26);
      this.labelControl5.TabIndex = 8;
      this.labelControl5.Text = "Presiona el botón \"Impotar Diseño\" para buscar e \r\nimportar el diseño contenido en" +
    " un archivo REPX.\r\n";

      // 
      // btnRecetaAvdImport
      // 
      this.btnRecetaAvdImport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRecetaAvdImport.ImageOptions.Image")));
      this.btnRecetaAvdImport.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
      this.btnRecetaAvdImport.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.Default;
      this.btnRecetaAvdImport.Location = new System.Drawing.Point(11, 51);
      this.btnRecetaAvdImport.Name = "btnRecetaAvdImport";
      this.btnRecetaAvdImport.Size = new System.Drawing.Size(125, 35);
      this.btnRecetaAvdImport.TabIndex = 5;
      this.btnRecetaAvdImport.Text = "Importar Diseño";
      this.btnRecetaAvdImport.Click += new System.EventHandler(this.BtnRecetaAvdImportClick);
      // 
      // btnRecetaAvdEdit
      // 
      this.btnRecetaAvdEdit.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRecetaAvdEdit.ImageOptions.Image")));
      this.btnRecetaAvdEdit.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
      this.btnRecetaAvdEdit.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.Default;
      this.btnRecetaAvdEdit.Location = new System.Drawing.Point(11, 10);
      this.btnRecetaAvdEdit.Name = "btnRecetaAvdEdit";
      this.btnRecetaAvdEdit.Size = new System.Drawing.Size(125, 35);
      this.btnRecetaAvdEdit.TabIndex = 4;
      this.btnRecetaAvdEdit.Text = "Modificar Diseño";
      this.btnRecetaAvdEdit.Click += new System.EventHandler(this.BtnRecetaAvdEditClick);
      // 
      // lookUpEdit_RecetaType
      // 
      this.lookUpEdit_RecetaType.Location = new System.Drawing.Point(15, 38);
      this.lookUpEdit_RecetaType.MenuManager = this.ribbonControl_Medico;
      this.lookUpEdit_RecetaType.Name = "lookUpEdit_RecetaType";
      this.lookUpEdit_RecetaType.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFit;
      this.lookUpEdit_RecetaType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lookUpEdit_RecetaType.Properties.DropDownItemHeight = 15;
      this.lookUpEdit_RecetaType.Properties.DropDownRows = 2;
      this.lookUpEdit_RecetaType.Properties.NullText = "";
      this.lookUpEdit_RecetaType.Properties.ShowFooter = false;
      this.lookUpEdit_RecetaType.Properties.ShowHeader = false;
      this.lookUpEdit_RecetaType.Size = new System.Drawing.Size(384, 20);
      this.lookUpEdit_RecetaType.TabIndex = 9;
      this.lookUpEdit_RecetaType.EditValueChanged += new System.EventHandler(this.LookUpEditRecetaTypeEditValueChanged);
      // 
      // ribbonControl_Medico
      // 
      this.ribbonControl_Medico.ExpandCollapseItem.Id = 0;
      this.ribbonControl_Medico.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Medico.ExpandCollapseItem,
            this.barButtonItem_Save,
            this.barButtonItem_Close});
      this.ribbonControl_Medico.Location = new System.Drawing.Point(0, 0);
      this.ribbonControl_Medico.MaxItemId = 3;
      this.ribbonControl_Medico.Name = "ribbonControl_Medico";
      this.ribbonControl_Medico.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Configuracion});
      this.ribbonControl_Medico.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
      this.ribbonControl_Medico.ShowToolbarCustomizeItem = false;
      this.ribbonControl_Medico.Size = new System.Drawing.Size(1022, 116);
      this.ribbonControl_Medico.Toolbar.ShowCustomizeItem = false;
      this.ribbonControl_Medico.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Below;
      // 
      // barButtonItem_Save
      // 
      this.barButtonItem_Save.Caption = "Guardar";
      this.barButtonItem_Save.Id = 1;
      this.barButtonItem_Save.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Save.ImageOptions.Image")));
      this.barButtonItem_Save.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Save.ImageOptions.LargeImage")));
      this.barButtonItem_Save.Name = "barButtonItem_Save";
      this.barButtonItem_Save.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.barButtonItem_Save.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemSaveItemClick);
      // 
      // barButtonItem_Close
      // 
      this.barButtonItem_Close.Caption = "Cerrar";
      this.barButtonItem_Close.Id = 2;
      this.barButtonItem_Close.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Close.ImageOptions.Image")));
      this.barButtonItem_Close.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Close.ImageOptions.LargeImage")));
      this.barButtonItem_Close.Name = "barButtonItem_Close";
      this.barButtonItem_Close.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemCloseItemClick);
      // 
      // ribbonPage_Configuracion
      // 
      this.ribbonPage_Configuracion.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
      this.ribbonPage_Configuracion.Name = "ribbonPage_Configuracion";
      this.ribbonPage_Configuracion.Text = "Configuración Personal";
      // 
      // ribbonPageGroup1
      // 
      this.ribbonPageGroup1.AllowTextClipping = false;
      this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Save);
      this.ribbonPageGroup1.Name = "ribbonPageGroup1";
      this.ribbonPageGroup1.Text = "Modificar";
      // 
      // ribbonPageGroup2
      // 
      this.ribbonPageGroup2.AllowTextClipping = false;
      this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Close);
      this.ribbonPageGroup2.Name = "ribbonPageGroup2";
      this.ribbonPageGroup2.Text = "Cerrar";
      // 
      // labelControl2
      // 
      this.labelControl2.Location = new System.Drawing.Point(14, 21);
      this.labelControl2.Name = "labelControl2";
      this.labelControl2.Size = new System.Drawing.Size(238, 13);
      this.labelControl2.TabIndex = 5;
      this.labelControl2.Text = "1. Seleccione el tipo de Receta que desea utilizar.";

      // 
      // checkEdit_DefaultReceta
      // 
      this.checkEdit_DefaultReceta.Location = new System.Drawing.Point(16, 65);
      this.checkEdit_DefaultReceta.Name = "checkEdit_DefaultReceta";
      this.checkEdit_DefaultReceta.Properties.Caption = "Utilizar la plantilla por omisión.";
      this.checkEdit_DefaultReceta.Size = new System.Drawing.Size(173, 19);
      this.checkEdit_DefaultReceta.TabIndex = 3;
      this.checkEdit_DefaultReceta.CheckedChanged += new System.EventHandler(this.CheckEditRecetaCheckedChanged);
      // 
      // panelControl_RecetaPath
      // 
      this.panelControl_RecetaPath.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl_RecetaPath.Controls.Add(this.labelControl1);
      this.panelControl_RecetaPath.Controls.Add(this.textEdit_RecetaPath);
      this.panelControl_RecetaPath.Controls.Add(this.btn_Receta);
      this.panelControl_RecetaPath.Location = new System.Drawing.Point(6, 94);
      this.panelControl_RecetaPath.Name = "panelControl_RecetaPath";
      this.panelControl_RecetaPath.Size = new System.Drawing.Size(400, 93);
      this.panelControl_RecetaPath.TabIndex = 6;
      this.panelControl_RecetaPath.Visible = false;
      // 
      // labelControl1
      // 
      this.labelControl1.Location = new System.Drawing.Point(10, 7);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(356, 13);
      this.labelControl1.TabIndex = 0;
      this.labelControl1.Text = "2. Seleccione la plantilla que desea utilizar para la creación de sus recetas.\r\n"; 
      // 
      // textEdit_RecetaPath
      // 
      this.textEdit_RecetaPath.Location = new System.Drawing.Point(11, 67);
      this.textEdit_RecetaPath.Name = "textEdit_RecetaPath";
      this.textEdit_RecetaPath.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
      this.textEdit_RecetaPath.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F);
      this.textEdit_RecetaPath.Properties.Appearance.Options.UseBackColor = true;
      this.textEdit_RecetaPath.Properties.Appearance.Options.UseFont = true;
      this.textEdit_RecetaPath.Properties.MaxLength = 255;
      this.textEdit_RecetaPath.Properties.ReadOnly = true;
      this.textEdit_RecetaPath.Size = new System.Drawing.Size(383, 18);
      this.textEdit_RecetaPath.TabIndex = 1;
      this.textEdit_RecetaPath.Visible = false;
      this.textEdit_RecetaPath.EditValueChanged += new System.EventHandler(this.textEdit_RecetaPath_EditValueChanged);
      // 
      // btn_Receta
      // 
      this.btn_Receta.ImageOptions.Image = global::CV.Interface.Properties.Resources.folder_explore_16;
      this.btn_Receta.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
      this.btn_Receta.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.Default;
      this.btn_Receta.Location = new System.Drawing.Point(133, 26);
      this.btn_Receta.Name = "btn_Receta";
      this.btn_Receta.Size = new System.Drawing.Size(139, 35);
      this.btn_Receta.TabIndex = 2;
      this.btn_Receta.Text = "Seleccionar Plantilla";
      this.btn_Receta.Click += new System.EventHandler(this.BtnRecetaClick);
      // 
      // panelControl_RecetaBasica
      // 
      this.panelControl_RecetaBasica.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl_RecetaBasica.Location = new System.Drawing.Point(4, 64);
      this.panelControl_RecetaBasica.Name = "panelControl_RecetaBasica";
      this.panelControl_RecetaBasica.Size = new System.Drawing.Size(405, 123);
      this.panelControl_RecetaBasica.TabIndex = 8;
      // 
      // openFileDialog_Receta
      // 
      this.openFileDialog_Receta.FileName = "Abrir diseño receta";
      this.openFileDialog_Receta.Filter = "Archivos RTF | *.rtf";
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.btn_AutoGenerateExpedienteNo);
      this.groupBox1.Controls.Add(this.labelControl3);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Controls.Add(this.chkAutoGenerateExpedienteNo);
      this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.groupBox1.Location = new System.Drawing.Point(541, 3);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Padding = new System.Windows.Forms.Padding(0);
      this.groupBox1.Size = new System.Drawing.Size(413, 120);
      this.groupBox1.TabIndex = 1;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Número de Expediente";
      // 
      // btn_AutoGenerateExpedienteNo
      // 
      this.btn_AutoGenerateExpedienteNo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_AutoGenerateExpedienteNo.ImageOptions.Image")));
      this.btn_AutoGenerateExpedienteNo.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
      this.btn_AutoGenerateExpedienteNo.Location = new System.Drawing.Point(259, 76);
      this.btn_AutoGenerateExpedienteNo.Name = "btn_AutoGenerateExpedienteNo";
      this.btn_AutoGenerateExpedienteNo.Size = new System.Drawing.Size(139, 35);
      this.btn_AutoGenerateExpedienteNo.TabIndex = 5;
      this.btn_AutoGenerateExpedienteNo.Text = "Generar Expedientes";
      this.btn_AutoGenerateExpedienteNo.Click += new System.EventHandler(this.BtnAutoGenerateExpedienteNoClick);
      // 
      // labelControl3
      // 
      this.labelControl3.Location = new System.Drawing.Point(15, 54);
      this.labelControl3.Name = "labelControl3";
      this.labelControl3.Size = new System.Drawing.Size(354, 26);
      this.labelControl3.TabIndex = 6;
      this.labelControl3.Text = "Asignar número de expediente a todos los expedientes que aún no tienen \r\nun número" +
    " asignado.";

      // 
      // label1
      // 
      this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.label1.Location = new System.Drawing.Point(17, 42);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(385, 2);
      this.label1.TabIndex = 4;
      // 
      // chkAutoGenerateExpedienteNo
      // 
      this.chkAutoGenerateExpedienteNo.AutoSize = true;
      this.chkAutoGenerateExpedienteNo.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
      this.chkAutoGenerateExpedienteNo.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.chkAutoGenerateExpedienteNo.Location = new System.Drawing.Point(15, 20);
      this.chkAutoGenerateExpedienteNo.Name = "chkAutoGenerateExpedienteNo";
      this.chkAutoGenerateExpedienteNo.Size = new System.Drawing.Size(266, 17);
      this.chkAutoGenerateExpedienteNo.TabIndex = 1;
      this.chkAutoGenerateExpedienteNo.Text = "Generar número de expediente automaticamente.";
      this.chkAutoGenerateExpedienteNo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      this.chkAutoGenerateExpedienteNo.UseVisualStyleBackColor = true;
      this.chkAutoGenerateExpedienteNo.CheckedChanged += new System.EventHandler(this.ChkAutoGenerateExpedienteNoCheckedChanged);
      // 
      // ctrlPacienteAcceso1
      // 
      this.ctrlPacienteAcceso1.GlobalModifiedData = false;
      this.ctrlPacienteAcceso1.Location = new System.Drawing.Point(1, 3);
      this.ctrlPacienteAcceso1.Name = "ctrlPacienteAcceso1";
      this.ctrlPacienteAcceso1.Size = new System.Drawing.Size(534, 379);
      this.ctrlPacienteAcceso1.TabIndex = 0;
      // 
      // label_LinePath
      // 
      this.label_LinePath.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.label_LinePath.Location = new System.Drawing.Point(556, 219);
      this.label_LinePath.Name = "label_LinePath";
      this.label_LinePath.Size = new System.Drawing.Size(385, 2);
      this.label_LinePath.TabIndex = 5;
      // 
      // saveFileDialog_ExportReceta
      // 
      this.saveFileDialog_ExportReceta.FileName = "Receta.repx";
      this.saveFileDialog_ExportReceta.Filter = "Receta (Reporte)|*.repx";
      // 
      // openFileDialog_ImportReceta
      // 
      this.openFileDialog_ImportReceta.Filter = "Receta (Reporte)|*.repx";
      this.openFileDialog_ImportReceta.Title = "Importar diseño personalizado de receta";

      // 
      // link_instrucciones
      // 
      this.link_instrucciones.AutoSize = true;
      this.link_instrucciones.Location = new System.Drawing.Point(306, 19);
      this.link_instrucciones.Name = "link_instrucciones";
      this.link_instrucciones.Size = new System.Drawing.Size(91, 13);
      this.link_instrucciones.TabIndex = 10;
      this.link_instrucciones.TabStop = true;
      this.link_instrucciones.Text = "instrucciones...";
      this.link_instrucciones.Click += new System.EventHandler(this.link_instrucciones_Click);
      // 
      // FrmMedicoConfiguracion
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1022, 686);
      this.Controls.Add(this.ribbonControl_Medico);
      this.Controls.Add(this.label_LinePath);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.groupBox_Receta);
      this.Controls.Add(this.ctrlPacienteAcceso1);
      this.Name = "FrmMedicoConfiguracion";
      this.Text = "Configuración Personal";
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmMedicosClosing);
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem14)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem15)).EndInit();
      this.groupBox_Receta.ResumeLayout(false);
      this.groupBox_Receta.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl_RecetaAvanzada)).EndInit();
      this.panelControl_RecetaAvanzada.ResumeLayout(false);
      this.panelControl_RecetaAvanzada.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_RecetaType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Medico)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEdit_DefaultReceta.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl_RecetaPath)).EndInit();
      this.panelControl_RecetaPath.ResumeLayout(false);
      this.panelControl_RecetaPath.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_RecetaPath.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl_RecetaBasica)).EndInit();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    #region Campos/Propiedades
    /// <summary>
    /// Domain used only to build the address of the online instructions opened by
    /// link_instrucciones_Click.
    /// </summary>
    private readonly string _domainName = StealthBrandingService.DomainName;
    /// <summary>
    /// Dirty flag for unsaved changes. Handlers set it, LoadForm and the Save button clear it, and
    /// Save sets it back to true when the Receta fails validation, so closing still prompts.
    /// </summary>
    private bool _globalModifiedData;
    /// <summary>
    /// Can be null when no Medico is linked to the user; LoadConfiguracion checks for this before
    /// using MedicoId.
    /// </summary>
    private Medico _medico;
    private readonly Usuario _usuario;
    private readonly ConfigurationUsuarioService _configurationUsuarioService;
    private readonly MedicoService _medicoService;
    private readonly RecetaReportService _recetaReportService;
    #endregion

    #region Metodos 
    /// <summary>
    /// Loads the Medico for the user, then fills every section, then clears the dirty flag.
    /// </summary>
    private void LoadForm(int usuarioId)
    {
      var medicoService = new MedicoService();
      _medico = medicoService.GetByUsuarioId(usuarioId);

      LoadData();

      // This reset must come after LoadData. Setting the lookup value, the default-template
      // checkbox and the auto-number checkbox during loading fires their change handlers, and
      // those mark the form as modified.
      _globalModifiedData = false;
    }

    /// <summary>
    /// A failure in any step is reported in a message box and the form still opens. Sections after
    /// the failing step stay unloaded.
    /// </summary>
    private void LoadData()
    {
      try
      {
        ctrlPacienteAcceso1.CtrlPacienteAccesoInit(_medico);
        LoadReceta();
        LoadConfiguracion();
      }
      catch (Exception ex)
      {
        MessageBox.Show("Un error se ha producido al cargar el modulo \"Configuración\"\n\n" + ex.Message, Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Patient access is saved unconditionally first. When the Receta does not validate, the method
    /// returns before the auto-number setting is written and shows no summary message, because
    /// ValidateFile has already shown its own.
    /// </summary>
    private void Save()
    {
      try
      {
        ctrlPacienteAcceso1.SaveConfiguracion();

        var wasRecetaSaved = SaveReceta();
        if (!wasRecetaSaved)
        {
          _globalModifiedData = true;
          return;
        }

        var wasPersonalSettingSaved = SaveConfiguracion();

        // SaveConfiguracion returns true as written, so the success text is what appears whenever
        // no exception is thrown.
        var message = wasPersonalSettingSaved ? "Las modificaciones han sido guardadas exitosamente." : "Un error se ha producido al guardar la configuración.\n\n";
        MessageBox.Show(message, Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      catch (Exception ex)
      {
        MessageBox.Show("Un error se ha producido al guardar la configuración.\n\n" + ex.Message, Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
    }
    #endregion

    #region Eventos
    /// <summary>
    /// Takes the window icon from the shared branding service.
    /// </summary>
    private void BrandUi()
    {
      Icon = Services.BrandingService.Icon;
    }

    /// <summary>
    /// Asks about saving only when this form or the patient access control reports changes.
    /// Answering No closes without saving.
    /// </summary>
    private void FrmMedicosClosing(object sender, CancelEventArgs e)
    {
      /*Validate if we need to save*/
      if (!_globalModifiedData)
      {
        _globalModifiedData = ctrlPacienteAcceso1.GlobalModifiedData;
      }

      if (!_globalModifiedData)
      {
        return;
      }
      
      /*Show the question to save*/
      var dr = MessageBox.Show("Desea guardar las modificaciones realizadas, antes de cerrar la ventana?", Resources.MensajeDelSistema, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
      if (dr != DialogResult.Yes)
      {
        return;
      }

      _globalModifiedData = false;
      // The close is cancelled before saving, so the window stays open when Save fails and leaves
      // the flag set.
      e.Cancel = true;

      /*If yes, save the data and close the form*/
      Save();
      // Close() raises Closing again. That second pass closes without asking only if both flags
      // are false by then.
      if (!_globalModifiedData)
      {
        Close();
      }
    }

    /// <summary>
    /// The flag is cleared first, so a successful save leaves the form clean and a rejected Receta
    /// sets it back to true.
    /// </summary>
    private void BarButtonItemSaveItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      _globalModifiedData = false;
      Save();
    }

    private void BarButtonItemCloseItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      Close();
    }
    #endregion

    #region Receta
    /// <summary>
    /// An empty path shows one message and returns false at once. Otherwise the existence and
    /// extension checks both run and each shows its own message, so a missing non-RTF file produces
    /// two messages. The extension test ignores case, so "plantilla.RTF" passes.
    /// </summary>
    private static bool ValidateFile(string file)
    {
      var isFileValid = true;

      if (string.IsNullOrEmpty(file))
      {
        MessageBox.Show("Por favor seleccione la plantilla de la receta que desea utilizar.", Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }

      var fileInfo = new FileInfo(file);

      if (!fileInfo.Exists)
      {
        MessageBox.Show("La plantilla seleccionada no ha sido encontrada. Asegurese de que el archivo existe y de que el archivo tenga los permisos necesarios para ser utilizado.", Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Error);
        isFileValid = false;
      }

      if (!fileInfo.Extension.Equals(".rtf", StringComparison.InvariantCultureIgnoreCase))
      {
        MessageBox.Show("La receta seleccionada debe de ser un archivo de tipo RTF. Por favor seleccion un archivo valido.", Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Error);
        isFileValid = false;
      }

      return isFileValid;

    }

    private string GetRecetaPath()
    {
      return textEdit_RecetaPath.Text;
    }

    /// <summary>
    /// Stores the selected type in upper case and falls back to BASIC when the value is empty. Get
    /// is expected to return a record because LoadReceta inserts the RecetaType setting when none
    /// exists. The basic-path step then runs for every type.
    /// </summary>
    private bool SaveReceta()
    {
      var recetaType = lookUpEdit_RecetaType.EditValue.ToString().ToUpper();
      if (string.IsNullOrEmpty(recetaType))
      {
        recetaType = RecetaTypeEnum.Basic.ToString().ToUpper();
      }
      var recetaTypeUserConfig = _configurationUsuarioService.Get(_usuario.Id, ConfigUsuarioCategoria.RecetaType);
      recetaTypeUserConfig.Valor = recetaType;

      _configurationUsuarioService.Save(recetaTypeUserConfig);

      var wasRecetaBasicaSaved = SaveRecetaBasica();
      return wasRecetaBasicaSaved;
    }

    /// <summary>
    /// A checked default-template box removes any stored path and counts as valid. Otherwise a
    /// valid path replaces the stored record (remove, then save a new one). An invalid path turns
    /// the box pink and returns false.
    /// </summary>
    private bool SaveRecetaBasica()
    {
      var isRecetaValid = true;
      var recetaPath = GetRecetaPath();
      var usuarioId = _usuario.Id;

      if (checkEdit_DefaultReceta.Checked)
      {
        _configurationUsuarioService.Remove(usuarioId, ConfigUsuarioCategoria.Receta);
        return isRecetaValid;
      }

      // Clears the pink marking left by an earlier failed attempt before validating again.
      textEdit_RecetaPath.Properties.Appearance.BackColor = Color.White;
      if (ValidateFile(recetaPath))
      {
        if (!string.IsNullOrEmpty(recetaPath))
        {
          _configurationUsuarioService.Remove(usuarioId, ConfigUsuarioCategoria.Receta);
          var configUsuario = new ConfigUsuario { Valor = recetaPath, UsuarioId = usuarioId, CategoriaId = ConfigUsuarioCategoria.Receta };
          _configurationUsuarioService.Save(configUsuario);
        }
      }
      else
      {
        textEdit_RecetaPath.Properties.Appearance.BackColor = Color.LightPink;
        isRecetaValid = false;
      }

      return isRecetaValid;
    }

    /// <summary>
    /// A missing setting yields an empty string, so callers can always call string methods on the
    /// result. The stored value is trimmed.
    /// </summary>
    private string GetRecetaBasicaPath()
    {
      var recetaConfig = _configurationUsuarioService.Get(_usuario.Id, ConfigUsuarioCategoria.Receta);

      var path = recetaConfig == null ? string.Empty : recetaConfig.Valor;
      
      return path.Trim();
    }

    /// <summary>
    /// Reads the path first because InsertRecetaTypeIfNonSet uses it to choose a type for users
    /// with none stored. The type is read again afterwards because the first read returned null in
    /// exactly that case.
    /// </summary>
    private void LoadReceta()
    { 
      var recetaPath = GetRecetaBasicaPath();
      textEdit_RecetaPath.Text = recetaPath;
      
      var recetaTypeConfig = _configurationUsuarioService.Get(_usuario.Id, ConfigUsuarioCategoria.RecetaType);
      InsertRecetaTypeIfNonSet(recetaTypeConfig, recetaPath);

      recetaTypeConfig = _configurationUsuarioService.Get(_usuario.Id, ConfigUsuarioCategoria.RecetaType);
      var recetaType = recetaTypeConfig.Valor;
      LoadRecetaTypeDropdown(recetaType);

      // An empty stored path means the default template is in use. Changing the checkbox here runs
      // OnUseDefaultRecetaChanged, which hides the path panel.
      checkEdit_DefaultReceta.Checked = string.IsNullOrEmpty(textEdit_RecetaPath.Text);
    }

    /// <summary>
    /// With no Medico the checkbox keeps its designer default of unchecked. The value comes from
    /// MedicoService by MedicoId, while SaveConfiguracion writes a user setting.
    /// </summary>
    private void LoadConfiguracion()
    {
      if (_medico == null)
      {
        return;
      }

      var autoGenerateExpedienteNo  = _medicoService.AutoGenerateExpedienteNo(_medico.MedicoId);
      chkAutoGenerateExpedienteNo.Checked = autoGenerateExpedienteNo;
    }

    /// <summary>
    /// Checked stores "TRUE", creating the record when none exists. Unchecked removes the record
    /// only when Id &gt; 0, meaning it was loaded from storage; a newly built object is left alone.
    /// </summary>
    private bool SaveConfiguracion()
    {
      var usuarioId = _usuario.Id;
      var autogenerateExpedienteNo = chkAutoGenerateExpedienteNo.Checked;
      var autoGenerateExpedienteNoConfig = _configurationUsuarioService.Get(usuarioId, ConfigUsuarioCategoria.AutomaticExpediente) ??
                                           new ConfigUsuario { UsuarioId = usuarioId, CategoriaId = ConfigUsuarioCategoria.AutomaticExpediente };

      if (autogenerateExpedienteNo)
      {
        autoGenerateExpedienteNoConfig.Valor = "TRUE";
        _configurationUsuarioService.Save(autoGenerateExpedienteNoConfig);
      }
      else if (autoGenerateExpedienteNoConfig.Id > 0)
      {
        _configurationUsuarioService.Remove(autoGenerateExpedienteNoConfig);
      }

      return true;
    }

    #endregion
    
    #region Events
    /// <summary>
    /// Does nothing when a type is already stored. For example, a user with path
    /// "C:\Recetas\mi.rtf" gets BASIC, and a user with an empty or blank path gets ADVANCED.
    /// </summary>
    private void InsertRecetaTypeIfNonSet(ConfigUsuario recetaTypeConfig, string recetaPath)
    {
      if (recetaTypeConfig != null)
      {
        return;
      }

      string type;
      if (!string.IsNullOrWhiteSpace(recetaPath))
      {
        type = RecetaTypeEnum.Basic.ToString().ToUpper();
      }
      else
      {
        type = RecetaTypeEnum.Advanced.ToString().ToUpper();
      }

      var recetaType = new ConfigUsuario
      {
        CategoriaId = ConfigUsuarioCategoria.RecetaType,
        UsuarioId = _usuario.Id,
        Valor = type
      };

      _configurationUsuarioService.Save(recetaType);
    }
    
    /// <summary>
    /// The lookup's value member is the upper-case type id, so a stored "ADVANCED" selects the
    /// "Receta Avanzada" row. Assigning EditValue fires LookUpEditRecetaTypeEditValueChanged, which
    /// sets panel visibility.
    /// </summary>
    private void LoadRecetaTypeDropdown(string recetaType)
    {
      var dataSet = RecetaTypeDataSource();

      lookUpEdit_RecetaType.Properties.DataSource = dataSet.Tables["TABLE"];
      lookUpEdit_RecetaType.Properties.ValueMember = "RECETATYPEID";
      lookUpEdit_RecetaType.Properties.DisplayMember = "RECETATYPE";

      lookUpEdit_RecetaType.Properties.Columns.Add(new LookUpColumnInfo("RECETATYPEID", 16, "RECETATYPEID"));
      lookUpEdit_RecetaType.Properties.Columns.Add(new LookUpColumnInfo("RECETATYPE", 100, "RECETATYPE"));
      lookUpEdit_RecetaType.Properties.Columns["RECETATYPEID"].Visible = false;
      lookUpEdit_RecetaType.EditValue = recetaType;
      lookUpEdit_RecetaType.Properties.PopupWidth = 100;
    }

    /// <summary>
    /// Builds three rows whose ids are the enum names in upper case (Basic gives "BASIC") with
    /// display texts beside them. These ids are the values SaveReceta stores and IsRecetaAvanzada
    /// compares against.
    /// </summary>
    public DataSet RecetaTypeDataSource()
    {
      var dataset = new DataSet();
      var recetaTypeTable = new DataTable("TABLE");
      recetaTypeTable.Columns.Add(new DataColumn("RECETATYPEID", typeof(string)));
      recetaTypeTable.Columns.Add(new DataColumn("RECETATYPE", typeof(string)));

      recetaTypeTable.Rows.Add(recetaTypeTable.NewRow());
      recetaTypeTable.Rows.Add(recetaTypeTable.NewRow());
      recetaTypeTable.Rows.Add(recetaTypeTable.NewRow());

      recetaTypeTable.Rows[0][0] = RecetaTypeEnum.Basic.ToString().ToUpper();
      recetaTypeTable.Rows[1][0] = RecetaTypeEnum.Advanced.ToString().ToUpper();
      recetaTypeTable.Rows[2][0] = RecetaTypeEnum.Html.ToString().ToUpper();

      recetaTypeTable.Rows[0][1] = "Receta Básica (tipo documento Word)";
      recetaTypeTable.Rows[1][1] = "Receta Avanzada";
      recetaTypeTable.Rows[2][1] = "Receta Html (página web)";

      dataset.Tables.Add(recetaTypeTable);
      return dataset;
    }

    /// <summary>
    /// Does nothing for the advanced type, where the path controls are hidden. Checking the box
    /// hides the path panel and clears the text; clearing the text also hides the path box through
    /// its edit-value handler. Either way the form is marked modified.
    /// </summary>
    private void OnUseDefaultRecetaChanged()
    {
      if (IsRecetaAvanzada())
      {
        return;
      }
      
      if (checkEdit_DefaultReceta.Checked)
      {
        panelControl_RecetaPath.Visible = false;
        textEdit_RecetaPath.Text = string.Empty;
        btn_Receta.Enabled = false;
      }
      else
      {
        panelControl_RecetaPath.Visible = true;
        btn_Receta.Enabled = true;
      }
      _globalModifiedData = true;
    }

    /// <summary>
    /// The comparison ignores case, so the stored "ADVANCED" matches the enum name "Advanced".
    /// </summary>
    private bool IsRecetaAvanzada()
    {
      string value = lookUpEdit_RecetaType.EditValue.ToString();
      var isRecetaAvanzada = RecetaTypeEnum.Advanced.ToString().Equals(value, StringComparison.InvariantCultureIgnoreCase);
      return isRecetaAvanzada;
    }

    /// <summary>
    /// A new dialog is created on each click and opens in the "Recetas" folder under the
    /// application path. Cancelling leaves the current path and flag untouched.
    /// </summary>
    private void BtnRecetaClick(object sender, EventArgs e)
    {
      openFileDialog_Receta = new XtraOpenFileDialog { Title = @"Seleccionar Receta", Filter = @"Archivo RTF|*.rtf" };
      var securityService = new SecurityService();
      var recetaFolderPath = securityService.GetApplicationPath() + "Recetas\\";
      openFileDialog_Receta.InitialDirectory = recetaFolderPath;

      if (openFileDialog_Receta.ShowDialog() != DialogResult.OK)
      {
        return;
      }

      textEdit_RecetaPath.Text = openFileDialog_Receta.FileName;
      if (!string.IsNullOrEmpty(textEdit_RecetaPath.Text))
      {
        _globalModifiedData = true;
      }

      // Removes the pink marking from a previous failed validation once a new file is picked.
      textEdit_RecetaPath.Properties.Appearance.BackColor = Color.White;
    }

    private void CheckEditRecetaCheckedChanged(object sender, EventArgs e)
    {
      OnUseDefaultRecetaChanged();
    }

    /// <summary>
    /// Any toggle marks the form modified, including the one made while loading, which LoadForm
    /// resets.
    /// </summary>
    private void ChkAutoGenerateExpedienteNoCheckedChanged(object sender, EventArgs e)
    {
      _globalModifiedData = true;
    }

    /// <summary>
    /// Opens the expediente generation window modally for the current Medico.
    /// </summary>
    private void BtnAutoGenerateExpedienteNoClick(object sender, EventArgs e)
    {
      var findDefaultExpedientes = new FrmGenerarExpedientes(_medico);
      findDefaultExpedientes.ShowDialog();
    }

    /// <summary>
    /// Shows the advanced panel or the basic controls, then reapplies the default-template
    /// checkbox. For non-advanced types this may hide the path panel again and marks the form
    /// modified.
    /// </summary>
    private void LookUpEditRecetaTypeEditValueChanged(object sender, EventArgs e)
    {
      var isRecetaAvanzada = IsRecetaAvanzada();

      if (isRecetaAvanzada)
      {
        panelControl_RecetaBasica.Visible = false;
        panelControl_RecetaPath.Visible = false;
        checkEdit_DefaultReceta.Visible = false;
        label_LinePath.Visible = false;

        panelControl_RecetaAvanzada.Visible = true;
      }
      else
      {
        panelControl_RecetaBasica.Visible = true;
        checkEdit_DefaultReceta.Visible = true;
        panelControl_RecetaPath.Visible = true;
        label_LinePath.Visible = true;

        panelControl_RecetaAvanzada.Visible = false;
      }

      OnUseDefaultRecetaChanged();
    }

    /// <summary>
    /// The designer needs real patient data. The user picks a patient in a modal search, and the
    /// search form is disposed on both the cancel and the success paths. An id of zero or less
    /// stops here. Otherwise the report is built from that patient's last consulta with sample
    /// therapy text and opened in the end-user designer.
    /// </summary>
    private void BtnRecetaAvdEditClick(object sender, EventArgs e)
    {
      XtraMessageBox.Show("A continuación deberá seleccionar un paciente, el cual se utilizará durante " +
        "el diseño de la Receta. \n\nSi aún no ha ingresado ningun paciente al sistema, deberá de dar de alta por " +
        "lo menos un paciente antes de poder continuar.", Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Information);

      var searchPacienteForm = new FrmSearch(_usuario);
      var result = searchPacienteForm.ShowDialog();
      if (result != DialogResult.OK)
      {
        searchPacienteForm.Dispose();
        return;
      }

      var pacienteId = searchPacienteForm.SelectedPacienteId;
      searchPacienteForm.Dispose();
      if (pacienteId <= 0)
      {
        return;
      }

      var consultaBasicaService = new ConsultaBasicaService();
      var consulta = consultaBasicaService.GetLast(pacienteId);

      //Si no hay consultas, o no se pudo obtener la ultima consulta
      //De ese paciente, enoces crear una falsa solo para el propósito de
      //Poder abrir el RecetaReport designer. Esta no se agregara a la DB!
      if (consulta == null || consulta.Id == 0)
      {
        var fakeConsultaService = new FakeConsultaBasicaService(pacienteId);
        consulta = fakeConsultaService.Get();
      }

      var recetaBuilder = new RecetaReportDesigner();
      var report = recetaBuilder.Create(_usuario, consulta, "Texto para el campo terapeutica. Text de ejemplo.");
      
      var recetaDesigner = new EndUserReportDesigner(_usuario.Id, report);
      recetaDesigner.LoadForm();
    }

    /// <summary>
    /// Only Yes continues; No and Cancel both abort. The file dialog starts on the Desktop and
    /// requires an existing file. A missing directory or file becomes a fixed message; other errors
    /// pass their own message into the {0} slot.
    /// </summary>
    private void BtnRecetaAvdImportClick(object sender, EventArgs e)
    {
      var message = $"¿Esta seguro que desea importar un nuevo diseño de Receta? {Environment.NewLine} Nota: Esta acción reemplazará el diseño actual.";
      var dlgButton = XtraMessageBox.Show(message, Resources.MensajeDelSistema, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
      if (dlgButton != DialogResult.Yes)
      {
        return;
      }

      var desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
      openFileDialog_ImportReceta.InitialDirectory = desktopPath;
      openFileDialog_ImportReceta.CheckFileExists = true;
      openFileDialog_ImportReceta.CheckPathExists = true;

      if (openFileDialog_ImportReceta.ShowDialog() == DialogResult.OK)
      {
        try
        {
          var recetaFile = openFileDialog_ImportReceta.FileName;
          _recetaReportService.Import(_usuario.Id, recetaFile);
          XtraMessageBox.Show("El diseño fue importado exitosamente.", Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        catch (Exception ex)
        {
          var message2 = ex.Message;
          var message3 = "No fue posible importar el diseño de la Receta. {0}";

          if (ex is DirectoryNotFoundException || ex is FileNotFoundException)
          {
            message2 = "El directorio/archivo seleccionado no existe.";
          }

          message3 = string.Format(message3, message2);
          XtraMessageBox.Show(message3, Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
    }

    /// <summary>
    /// CheckFileExists is false so the user can name a new file. Errors are reported the same way
    /// as in import, with missing directory or file mapped to a fixed text.
    /// </summary>
    private void BtnRecetaAvdExportClick(object sender, EventArgs e)
    {
      var desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
      saveFileDialog_ExportReceta.CheckPathExists = true;
      saveFileDialog_ExportReceta.CheckFileExists = false;
      saveFileDialog_ExportReceta.InitialDirectory = desktopPath;

      if (saveFileDialog_ExportReceta.ShowDialog() == DialogResult.OK)
      {
        try
        {
          var recetaFile = saveFileDialog_ExportReceta.FileName; 
          _recetaReportService.Export(_usuario.Id, recetaFile);
          XtraMessageBox.Show("El diseño fue exportado exitosamente.", Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        catch (Exception ex)
        {
          var message = ex.Message;
          var message2 = "No fue posible exportar el diseño de la Receta. {0}";

          if (ex is DirectoryNotFoundException || ex is FileNotFoundException)
          {
            message = "El directorio/archivo seleccionado no existe.";
          }

          message2 = string.Format(message2, message);
          XtraMessageBox.Show(message2, Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
    }

    /// <summary>
    /// Only an explicit Yes removes the stored custom layout. Any exception, whatever its kind,
    /// produces the same generic failure message.
    /// </summary>
    private void BtnRecetaAvdDeleteClick(object sender, EventArgs e)
    {
      var message = $"¿Desea eliminar el diseño personalizado de su Receta y utilizar la plantilla incluida en el sistema? {Environment.NewLine} Nota: Esta acción es irreversible!";
      var dlgButton = XtraMessageBox.Show(message, Resources.MensajeDelSistema, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
      if (dlgButton != DialogResult.Yes)
      {
        return;
      }      

      try
      {        
        _recetaReportService.Remove(_usuario.Id);
        XtraMessageBox.Show("El diseño personalizado de la receta fue eliminado exitosamente.", Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      catch
      {
        XtraMessageBox.Show("El diseño no pudo ser eliminado.", Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    
    #endregion



    /// <summary>
    /// Shows the read-only path box only while it holds non-blank text. Loading, picking a file and
    /// clearing it for the default template all pass through here.
    /// </summary>
    private void textEdit_RecetaPath_EditValueChanged(object sender, EventArgs e)
    {
      textEdit_RecetaPath.Visible = false;

      if (!string.IsNullOrWhiteSpace(textEdit_RecetaPath.Text))
      {
        textEdit_RecetaPath.Visible = true;
      }
    }

    /// <summary>
    /// Builds the help address from _domainName. A malformed address makes the Uri constructor
    /// throw, and that error is shown in the same message box as a failure to start the process.
    /// </summary>
    private void link_instrucciones_Click(object sender, EventArgs e)
    {
      try
      {
        var instruccionesUri = new Uri($"https://www.{_domainName}/manual-de-usuario/PersonalizaciondeRecetas1.html");
        Process.Start(instruccionesUri.AbsoluteUri);
      }
      catch (Exception exception)
      {
        MessageBox.Show($"Un error se ha producido al conectarse a Internet.{exception.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
  }
}
