namespace CV.Interface
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.ribbonControl_Main = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Cortar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Copiar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Pegar = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_Salir = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_TerminarSesion = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Salir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_Paciente_Agregar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Recepcionista_Agregar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Deshacer = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_about = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Actualizaciones = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Configuracion = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_Activacion = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_Activar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_GenerarCodigoDeActivacion = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Desactivar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Listado_Editar = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_Desactivacion = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_Ayuda = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_ManualDeUsuario = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Soporte = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Inicio = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Archivo = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Editar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Listado = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Ayuda = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Sesion = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.dockManager_Main = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.navBarControl_MainMenu = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup_Pacientes = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItem_Pacientes_Lista = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem_Pacientes_Agregar = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarGroup_Agenda = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItem_Agenda = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarGroup_Consultorio = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItem_Consultorio_Medico_Detalle = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem_Consultorio_Recepcionista_Detalle = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarGroup_Dashboard = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItem_Dashboard = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarGroup_Medicos = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItem_Medicos_Perfil = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem_Acceso = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarGroup_Recepcionista = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItem_RecepcionistaAgregar = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem_RecepcionistaMiPerfil = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem_MisRecepcionistas = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarGroup_Reportes = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItem_CentroDeReportes = new DevExpress.XtraNavBar.NavBarItem();
            this.xtraTabbedMdiManager_Main = new DevExpress.XtraTabbedMdi.XtraTabbedMdiManager(this.components);
            this.sbar_main = new System.Windows.Forms.StatusBar();
            this.bgwLicenseCheck = new System.ComponentModel.BackgroundWorker();
            this.bgwExpedienteReceiveNotification = new System.ComponentModel.BackgroundWorker();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.tabAdministracion = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItem2_HojaDiaria = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager_Main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl_MainMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager_Main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl_Main
            // 
            this.ribbonControl_Main.ApplicationButtonText = null;
            this.ribbonControl_Main.BackColor = System.Drawing.Color.White;
            this.ribbonControl_Main.ExpandCollapseItem.Id = 61;
            this.ribbonControl_Main.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Main.ExpandCollapseItem,
            this.barButtonItem_Cortar,
            this.barButtonItem_Copiar,
            this.barButtonItem_Pegar,
            this.barSubItem_Salir,
            this.barButtonItem_TerminarSesion,
            this.barButtonItem_Salir,
            this.barButtonItem7,
            this.barButtonItem8,
            this.barSubItem2,
            this.barButtonItem_Paciente_Agregar,
            this.barButtonItem_Recepcionista_Agregar,
            this.barButtonItem_Deshacer,
            this.barButtonItem_about,
            this.barButtonItem_Actualizaciones,
            this.barButtonItem_Configuracion,
            this.barSubItem_Activacion,
            this.barButtonItem_GenerarCodigoDeActivacion,
            this.barButtonItem_Listado_Editar,
            this.barButtonItem_Activar,
            this.barSubItem_Desactivacion,
            this.barButtonItem_Desactivar,
            this.barButtonItem1,
            this.barSubItem_Ayuda,
            this.barButtonItem_ManualDeUsuario,
            this.barButtonItem_Soporte,
            this.barButtonItem2_HojaDiaria});
            this.ribbonControl_Main.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl_Main.MaxItemId = 63;
            this.ribbonControl_Main.Name = "ribbonControl_Main";
            this.ribbonControl_Main.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Inicio,
            this.tabAdministracion});
            this.ribbonControl_Main.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Main.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Main.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Main.Size = new System.Drawing.Size(1016, 143);
            this.ribbonControl_Main.Toolbar.ShowCustomizeItem = false;
            // 
            // barButtonItem_Cortar
            // 
            this.barButtonItem_Cortar.Caption = "Cortar";
            this.barButtonItem_Cortar.Id = 4;
            this.barButtonItem_Cortar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Cortar.ImageOptions.Image")));
            this.barButtonItem_Cortar.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Cortar.ImageOptions.LargeImage")));
            this.barButtonItem_Cortar.Name = "barButtonItem_Cortar";
            this.barButtonItem_Cortar.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonItem_Cortar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemCortarItemClick);
            // 
            // barButtonItem_Copiar
            // 
            this.barButtonItem_Copiar.Caption = "Copiar";
            this.barButtonItem_Copiar.Id = 5;
            this.barButtonItem_Copiar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Copiar.ImageOptions.Image")));
            this.barButtonItem_Copiar.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Copiar.ImageOptions.LargeImage")));
            this.barButtonItem_Copiar.Name = "barButtonItem_Copiar";
            this.barButtonItem_Copiar.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonItem_Copiar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemCopiarItemClick);
            // 
            // barButtonItem_Pegar
            // 
            this.barButtonItem_Pegar.Caption = "Pegar";
            this.barButtonItem_Pegar.Id = 6;
            this.barButtonItem_Pegar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Pegar.ImageOptions.Image")));
            this.barButtonItem_Pegar.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Pegar.ImageOptions.LargeImage")));
            this.barButtonItem_Pegar.Name = "barButtonItem_Pegar";
            this.barButtonItem_Pegar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemPegarItemClick);
            // 
            // barSubItem_Salir
            // 
            this.barSubItem_Salir.Caption = "Salir";
            this.barSubItem_Salir.Id = 7;
            this.barSubItem_Salir.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barSubItem_Salir.ImageOptions.Image")));
            this.barSubItem_Salir.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barSubItem_Salir.ImageOptions.LargeImage")));
            this.barSubItem_Salir.Name = "barSubItem_Salir";
            this.barSubItem_Salir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarSubItemSalirItemClick);
            // 
            // barButtonItem_TerminarSesion
            // 
            this.barButtonItem_TerminarSesion.Caption = "Terminar Sesion";
            this.barButtonItem_TerminarSesion.Id = 8;
            this.barButtonItem_TerminarSesion.Name = "barButtonItem_TerminarSesion";
            // 
            // barButtonItem_Salir
            // 
            this.barButtonItem_Salir.Caption = "Salir";
            this.barButtonItem_Salir.Id = 9;
            this.barButtonItem_Salir.Name = "barButtonItem_Salir";
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "Expediente";
            this.barButtonItem7.Id = 10;
            this.barButtonItem7.Name = "barButtonItem7";
            // 
            // barButtonItem8
            // 
            this.barButtonItem8.Caption = "Recepcionista";
            this.barButtonItem8.Id = 11;
            this.barButtonItem8.Name = "barButtonItem8";
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "Nuevo";
            this.barSubItem2.Id = 13;
            this.barSubItem2.ImageOptions.Image = global::CV.Interface.Properties.Resources.Group_Patients_Add;
            this.barSubItem2.ImageOptions.LargeImage = global::CV.Interface.Properties.Resources.Group_Patients_Add;
            this.barSubItem2.ImageOptions.LargeImageIndex = 9;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Paciente_Agregar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Recepcionista_Agregar)});
            this.barSubItem2.Name = "barSubItem2";
            this.barSubItem2.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // barButtonItem_Paciente_Agregar
            // 
            this.barButtonItem_Paciente_Agregar.Caption = "Expediente";
            this.barButtonItem_Paciente_Agregar.Id = 14;
            this.barButtonItem_Paciente_Agregar.Name = "barButtonItem_Paciente_Agregar";
            this.barButtonItem_Paciente_Agregar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemPacienteAgregarItemClick);
            // 
            // barButtonItem_Recepcionista_Agregar
            // 
            this.barButtonItem_Recepcionista_Agregar.Caption = "Recepcionista";
            this.barButtonItem_Recepcionista_Agregar.Id = 15;
            this.barButtonItem_Recepcionista_Agregar.Name = "barButtonItem_Recepcionista_Agregar";
            this.barButtonItem_Recepcionista_Agregar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemRecepcionistaAgregarItemClick);
            // 
            // barButtonItem_Deshacer
            // 
            this.barButtonItem_Deshacer.Caption = "Deshacer";
            this.barButtonItem_Deshacer.Id = 16;
            this.barButtonItem_Deshacer.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Deshacer.ImageOptions.Image")));
            this.barButtonItem_Deshacer.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Deshacer.ImageOptions.LargeImage")));
            this.barButtonItem_Deshacer.Name = "barButtonItem_Deshacer";
            this.barButtonItem_Deshacer.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonItem_Deshacer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemDeshacerItemClick);
            // 
            // barButtonItem_about
            // 
            this.barButtonItem_about.Caption = "Acerca de";
            this.barButtonItem_about.Id = 18;
            this.barButtonItem_about.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem_about.ImageOptions.Image")));
            this.barButtonItem_about.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem_about.ImageOptions.LargeImage")));
            this.barButtonItem_about.Name = "barButtonItem_about";
            this.barButtonItem_about.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemAboutItemClick);
            // 
            // barButtonItem_Actualizaciones
            // 
            this.barButtonItem_Actualizaciones.Caption = "Actualizaciones";
            this.barButtonItem_Actualizaciones.Id = 19;
            this.barButtonItem_Actualizaciones.ImageOptions.LargeImageIndex = 0;
            this.barButtonItem_Actualizaciones.Name = "barButtonItem_Actualizaciones";
            this.barButtonItem_Actualizaciones.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemActualizacionesItemClick);
            // 
            // barButtonItem_Configuracion
            // 
            this.barButtonItem_Configuracion.Caption = "Configuración";
            this.barButtonItem_Configuracion.Id = 23;
            this.barButtonItem_Configuracion.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Configuracion.ImageOptions.Image")));
            this.barButtonItem_Configuracion.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Configuracion.ImageOptions.LargeImage")));
            this.barButtonItem_Configuracion.Name = "barButtonItem_Configuracion";
            this.barButtonItem_Configuracion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemConfiguracionItemClick);
            // 
            // barSubItem_Activacion
            // 
            this.barSubItem_Activacion.Caption = "Activación";
            this.barSubItem_Activacion.Id = 27;
            this.barSubItem_Activacion.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barSubItem_Activacion.ImageOptions.Image")));
            this.barSubItem_Activacion.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barSubItem_Activacion.ImageOptions.LargeImage")));
            this.barSubItem_Activacion.ImageOptions.LargeImageIndex = 7;
            this.barSubItem_Activacion.ItemAppearance.Normal.BackColor = System.Drawing.Color.Transparent;
            this.barSubItem_Activacion.ItemAppearance.Normal.Options.UseBackColor = true;
            this.barSubItem_Activacion.ItemAppearance.Normal.Options.UseBorderColor = true;
            this.barSubItem_Activacion.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Activar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_GenerarCodigoDeActivacion),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Desactivar)});
            this.barSubItem_Activacion.Name = "barSubItem_Activacion";
            // 
            // barButtonItem_Activar
            // 
            this.barButtonItem_Activar.Id = 35;
            this.barButtonItem_Activar.Name = "barButtonItem_Activar";
            this.barButtonItem_Activar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemActivarItemClick);
            // 
            // barButtonItem_GenerarCodigoDeActivacion
            // 
            this.barButtonItem_GenerarCodigoDeActivacion.Caption = "Generar Codigo de Activación";
            this.barButtonItem_GenerarCodigoDeActivacion.Id = 30;
            this.barButtonItem_GenerarCodigoDeActivacion.Name = "barButtonItem_GenerarCodigoDeActivacion";
            this.barButtonItem_GenerarCodigoDeActivacion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemCodigoDeActivacionItemClick);
            // 
            // barButtonItem_Desactivar
            // 
            this.barButtonItem_Desactivar.Caption = "Desactivar Licencia";
            this.barButtonItem_Desactivar.Id = 39;
            this.barButtonItem_Desactivar.Name = "barButtonItem_Desactivar";
            toolTipItem1.Text = "Utilice esta opción para transferir su licencia a una nueva computadora.";
            superToolTip1.Items.Add(toolTipItem1);
            this.barButtonItem_Desactivar.SuperTip = superToolTip1;
            this.barButtonItem_Desactivar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemDesactivarItemClick);
            // 
            // barButtonItem_Listado_Editar
            // 
            this.barButtonItem_Listado_Editar.Caption = "Administrar Listados";
            this.barButtonItem_Listado_Editar.Id = 34;
            this.barButtonItem_Listado_Editar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Listado_Editar.ImageOptions.Image")));
            this.barButtonItem_Listado_Editar.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Listado_Editar.ImageOptions.LargeImage")));
            this.barButtonItem_Listado_Editar.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.barButtonItem_Listado_Editar.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.barButtonItem_Listado_Editar.Name = "barButtonItem_Listado_Editar";
            this.barButtonItem_Listado_Editar.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText)));
            this.barButtonItem_Listado_Editar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemListadoEditarItemClick);
            // 
            // barSubItem_Desactivacion
            // 
            this.barSubItem_Desactivacion.Caption = "Desactivar Licencia";
            this.barSubItem_Desactivacion.Id = 36;
            this.barSubItem_Desactivacion.Name = "barSubItem_Desactivacion";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Buscar";
            this.barButtonItem1.Id = 43;
            this.barButtonItem1.ImageOptions.Image = global::CV.Interface.Properties.Resources.Group_Patients_Search;
            this.barButtonItem1.ImageOptions.LargeImage = global::CV.Interface.Properties.Resources.Group_Patients_Search;
            this.barButtonItem1.ImageOptions.LargeImageIndex = 10;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItem1ItemClick);
            // 
            // barSubItem_Ayuda
            // 
            this.barSubItem_Ayuda.Caption = "Ayuda";
            this.barSubItem_Ayuda.Id = 58;
            this.barSubItem_Ayuda.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barSubItem_Ayuda.ImageOptions.Image")));
            this.barSubItem_Ayuda.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barSubItem_Ayuda.ImageOptions.LargeImage")));
            this.barSubItem_Ayuda.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem_ManualDeUsuario, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem_Soporte, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.barSubItem_Ayuda.Name = "barSubItem_Ayuda";
            // 
            // barButtonItem_ManualDeUsuario
            // 
            this.barButtonItem_ManualDeUsuario.Caption = "Manual de Usuario";
            this.barButtonItem_ManualDeUsuario.Id = 59;
            this.barButtonItem_ManualDeUsuario.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem_ManualDeUsuario.ImageOptions.Image")));
            this.barButtonItem_ManualDeUsuario.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem_ManualDeUsuario.ImageOptions.LargeImage")));
            this.barButtonItem_ManualDeUsuario.Name = "barButtonItem_ManualDeUsuario";
            this.barButtonItem_ManualDeUsuario.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemManualItemClick);
            // 
            // barButtonItem_Soporte
            // 
            this.barButtonItem_Soporte.Caption = "Soporte Técnico";
            this.barButtonItem_Soporte.Id = 60;
            this.barButtonItem_Soporte.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Soporte.ImageOptions.Image")));
            this.barButtonItem_Soporte.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Soporte.ImageOptions.LargeImage")));
            this.barButtonItem_Soporte.Name = "barButtonItem_Soporte";
            this.barButtonItem_Soporte.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemSoporteItemClick);
            // 
            // ribbonPage_Inicio
            // 
            this.ribbonPage_Inicio.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Archivo,
            this.ribbonPageGroup_Editar,
            this.ribbonPageGroup_Listado,
            this.ribbonPageGroup1,
            this.ribbonPageGroup_Ayuda,
            this.ribbonPageGroup_Sesion});
            this.ribbonPage_Inicio.Name = "ribbonPage_Inicio";
            this.ribbonPage_Inicio.Text = "Inicio";
            // 
            // ribbonPageGroup_Archivo
            // 
            this.ribbonPageGroup_Archivo.ItemLinks.Add(this.barSubItem2);
            this.ribbonPageGroup_Archivo.ItemLinks.Add(this.barButtonItem1);
            this.ribbonPageGroup_Archivo.Name = "ribbonPageGroup_Archivo";
            this.ribbonPageGroup_Archivo.ShowCaptionButton = false;
            this.ribbonPageGroup_Archivo.Text = "Expedientes";
            // 
            // ribbonPageGroup_Editar
            // 
            this.ribbonPageGroup_Editar.ItemLinks.Add(this.barButtonItem_Pegar);
            this.ribbonPageGroup_Editar.ItemLinks.Add(this.barButtonItem_Copiar);
            this.ribbonPageGroup_Editar.ItemLinks.Add(this.barButtonItem_Cortar);
            this.ribbonPageGroup_Editar.ItemLinks.Add(this.barButtonItem_Deshacer);
            this.ribbonPageGroup_Editar.Name = "ribbonPageGroup_Editar";
            this.ribbonPageGroup_Editar.Text = "Editar";
            // 
            // ribbonPageGroup_Listado
            // 
            this.ribbonPageGroup_Listado.ItemLinks.Add(this.barButtonItem_Listado_Editar);
            this.ribbonPageGroup_Listado.Name = "ribbonPageGroup_Listado";
            this.ribbonPageGroup_Listado.Text = "Herramientas";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barSubItem_Activacion);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Configuracion);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Configuraión";
            // 
            // ribbonPageGroup_Ayuda
            // 
            this.ribbonPageGroup_Ayuda.ItemLinks.Add(this.barSubItem_Ayuda);
            this.ribbonPageGroup_Ayuda.ItemLinks.Add(this.barButtonItem_about);
            this.ribbonPageGroup_Ayuda.Name = "ribbonPageGroup_Ayuda";
            this.ribbonPageGroup_Ayuda.Text = "Ayuda";
            // 
            // ribbonPageGroup_Sesion
            // 
            this.ribbonPageGroup_Sesion.ItemLinks.Add(this.barSubItem_Salir);
            this.ribbonPageGroup_Sesion.Name = "ribbonPageGroup_Sesion";
            this.ribbonPageGroup_Sesion.Text = "Sesión";
            // 
            // dockManager_Main
            // 
            this.dockManager_Main.Form = this;
            this.dockManager_Main.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // navBarControl_MainMenu
            // 
            this.navBarControl_MainMenu.ActiveGroup = this.navBarGroup_Pacientes;
            this.navBarControl_MainMenu.BackColor = System.Drawing.Color.White;
            this.navBarControl_MainMenu.ContentButtonHint = null;
            this.navBarControl_MainMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.navBarControl_MainMenu.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup_Agenda,
            this.navBarGroup_Consultorio,
            this.navBarGroup_Dashboard,
            this.navBarGroup_Pacientes,
            this.navBarGroup_Medicos,
            this.navBarGroup_Recepcionista,
            this.navBarGroup_Reportes});
            this.navBarControl_MainMenu.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.navBarItem_Pacientes_Lista,
            this.navBarItem_Medicos_Perfil,
            this.navBarItem_Pacientes_Agregar,
            this.navBarItem_Consultorio_Medico_Detalle,
            this.navBarItem_Agenda,
            this.navBarItem_RecepcionistaAgregar,
            this.navBarItem_RecepcionistaMiPerfil,
            this.navBarItem_MisRecepcionistas,
            this.navBarItem_Consultorio_Recepcionista_Detalle,
            this.navBarItem_CentroDeReportes,
            this.navBarItem_Acceso,
            this.navBarItem_Dashboard});
            this.navBarControl_MainMenu.Location = new System.Drawing.Point(0, 143);
            this.navBarControl_MainMenu.Name = "navBarControl_MainMenu";
            this.navBarControl_MainMenu.OptionsNavPane.ExpandedWidth = 386;
            this.navBarControl_MainMenu.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.navBarControl_MainMenu.Size = new System.Drawing.Size(116, 599);
            this.navBarControl_MainMenu.StoreDefaultPaintStyleName = true;
            this.navBarControl_MainMenu.TabIndex = 0;
            this.navBarControl_MainMenu.Text = "navBarControl1";
            // 
            // navBarGroup_Pacientes
            // 
            this.navBarGroup_Pacientes.Caption = "Expedientes";
            this.navBarGroup_Pacientes.Expanded = true;
            this.navBarGroup_Pacientes.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsList;
            this.navBarGroup_Pacientes.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem_Pacientes_Lista),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem_Pacientes_Agregar)});
            this.navBarGroup_Pacientes.Name = "navBarGroup_Pacientes";
            // 
            // navBarItem_Pacientes_Lista
            // 
            this.navBarItem_Pacientes_Lista.Caption = "Buscar Expediente";
            this.navBarItem_Pacientes_Lista.ImageOptions.LargeImage = global::CV.Interface.Properties.Resources.Group_Patients_Search;
            this.navBarItem_Pacientes_Lista.Name = "navBarItem_Pacientes_Lista";
            // 
            // navBarItem_Pacientes_Agregar
            // 
            this.navBarItem_Pacientes_Agregar.Caption = "Crear Expediente";
            this.navBarItem_Pacientes_Agregar.ImageOptions.LargeImage = global::CV.Interface.Properties.Resources.Group_Patients_Add;
            this.navBarItem_Pacientes_Agregar.Name = "navBarItem_Pacientes_Agregar";
            // 
            // navBarGroup_Agenda
            // 
            this.navBarGroup_Agenda.Caption = "Agenda";
            this.navBarGroup_Agenda.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsList;
            this.navBarGroup_Agenda.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem_Agenda)});
            this.navBarGroup_Agenda.Name = "navBarGroup_Agenda";
            // 
            // navBarItem_Agenda
            // 
            this.navBarItem_Agenda.Caption = "Agenda";
            this.navBarItem_Agenda.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("navBarItem_Agenda.ImageOptions.LargeImage")));
            this.navBarItem_Agenda.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("navBarItem_Agenda.ImageOptions.SmallImage")));
            this.navBarItem_Agenda.Name = "navBarItem_Agenda";
            this.navBarItem_Agenda.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.NavBarItemAgendaLinkClicked);
            // 
            // navBarGroup_Consultorio
            // 
            this.navBarGroup_Consultorio.Caption = "Consultorios";
            this.navBarGroup_Consultorio.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsList;
            this.navBarGroup_Consultorio.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem_Consultorio_Medico_Detalle),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem_Consultorio_Recepcionista_Detalle)});
            this.navBarGroup_Consultorio.Name = "navBarGroup_Consultorio";
            // 
            // navBarItem_Consultorio_Medico_Detalle
            // 
            this.navBarItem_Consultorio_Medico_Detalle.Caption = "Mi Consultorio Médico";
            this.navBarItem_Consultorio_Medico_Detalle.ImageOptions.LargeImage = global::CV.Interface.Properties.Resources.Hospital1;
            this.navBarItem_Consultorio_Medico_Detalle.Name = "navBarItem_Consultorio_Medico_Detalle";
            this.navBarItem_Consultorio_Medico_Detalle.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.NavBarItemConsultorioDetallesLinkClicked);
            // 
            // navBarItem_Consultorio_Recepcionista_Detalle
            // 
            this.navBarItem_Consultorio_Recepcionista_Detalle.Caption = "Consultorios Médicos";
            this.navBarItem_Consultorio_Recepcionista_Detalle.ImageOptions.LargeImage = global::CV.Interface.Properties.Resources.Medical_Office;
            this.navBarItem_Consultorio_Recepcionista_Detalle.Name = "navBarItem_Consultorio_Recepcionista_Detalle";
            this.navBarItem_Consultorio_Recepcionista_Detalle.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.NavBarItemConsultorioRecepcionistaDetalleLinkClicked);
            // 
            // navBarGroup_Dashboard
            // 
            this.navBarGroup_Dashboard.Caption = "Dashboard";
            this.navBarGroup_Dashboard.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsList;
            this.navBarGroup_Dashboard.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem_Dashboard)});
            this.navBarGroup_Dashboard.Name = "navBarGroup_Dashboard";
            // 
            // navBarItem_Dashboard
            // 
            this.navBarItem_Dashboard.Caption = "Dashboard";
            this.navBarItem_Dashboard.ImageOptions.LargeImage = global::CV.Interface.Properties.Resources.dashboard_icon;
            this.navBarItem_Dashboard.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("navBarItem_Dashboard.ImageOptions.SvgImage")));
            this.navBarItem_Dashboard.Name = "navBarItem_Dashboard";
            this.navBarItem_Dashboard.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.NavBarItemDashboardLinkClicked);
            // 
            // navBarGroup_Medicos
            // 
            this.navBarGroup_Medicos.Caption = "Médicos";
            this.navBarGroup_Medicos.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsList;
            this.navBarGroup_Medicos.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem_Medicos_Perfil),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem_Acceso)});
            this.navBarGroup_Medicos.Name = "navBarGroup_Medicos";
            // 
            // navBarItem_Medicos_Perfil
            // 
            this.navBarItem_Medicos_Perfil.Caption = "Mi Perfil";
            this.navBarItem_Medicos_Perfil.ImageOptions.LargeImage = global::CV.Interface.Properties.Resources.Group_Doctors;
            this.navBarItem_Medicos_Perfil.Name = "navBarItem_Medicos_Perfil";
            // 
            // navBarItem_Acceso
            // 
            this.navBarItem_Acceso.Caption = "Configuración Personal";
            this.navBarItem_Acceso.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("navBarItem_Acceso.ImageOptions.LargeImage")));
            this.navBarItem_Acceso.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("navBarItem_Acceso.ImageOptions.SmallImage")));
            this.navBarItem_Acceso.Name = "navBarItem_Acceso";
            this.navBarItem_Acceso.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.NavBarItemAccesoLinkClicked);
            // 
            // navBarGroup_Recepcionista
            // 
            this.navBarGroup_Recepcionista.Caption = "Asistentes";
            this.navBarGroup_Recepcionista.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsList;
            this.navBarGroup_Recepcionista.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem_RecepcionistaAgregar),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem_RecepcionistaMiPerfil),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem_MisRecepcionistas)});
            this.navBarGroup_Recepcionista.Name = "navBarGroup_Recepcionista";
            // 
            // navBarItem_RecepcionistaAgregar
            // 
            this.navBarItem_RecepcionistaAgregar.Caption = "Agregar";
            this.navBarItem_RecepcionistaAgregar.ImageOptions.LargeImage = global::CV.Interface.Properties.Resources.User_Nurse_Female_Add;
            this.navBarItem_RecepcionistaAgregar.Name = "navBarItem_RecepcionistaAgregar";
            this.navBarItem_RecepcionistaAgregar.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.NavBarItemRecepcionistaAgregarLinkClicked);
            // 
            // navBarItem_RecepcionistaMiPerfil
            // 
            this.navBarItem_RecepcionistaMiPerfil.Caption = "Mi Perfil";
            this.navBarItem_RecepcionistaMiPerfil.ImageOptions.LargeImage = global::CV.Interface.Properties.Resources.User_Nurse_Female;
            this.navBarItem_RecepcionistaMiPerfil.Name = "navBarItem_RecepcionistaMiPerfil";
            this.navBarItem_RecepcionistaMiPerfil.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.NavBarItemRecepcionistaMiPerfilLinkClicked);
            // 
            // navBarItem_MisRecepcionistas
            // 
            this.navBarItem_MisRecepcionistas.Caption = "Mis Asistentes";
            this.navBarItem_MisRecepcionistas.ImageOptions.LargeImage = global::CV.Interface.Properties.Resources.User_Nurse_Female;
            this.navBarItem_MisRecepcionistas.Name = "navBarItem_MisRecepcionistas";
            this.navBarItem_MisRecepcionistas.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.NavBarItemMisRecepcionistasLinkClicked);
            // 
            // navBarGroup_Reportes
            // 
            this.navBarGroup_Reportes.Caption = "Reportes";
            this.navBarGroup_Reportes.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsList;
            this.navBarGroup_Reportes.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem_CentroDeReportes)});
            this.navBarGroup_Reportes.Name = "navBarGroup_Reportes";
            // 
            // navBarItem_CentroDeReportes
            // 
            this.navBarItem_CentroDeReportes.Caption = "Reportes";
            this.navBarItem_CentroDeReportes.ImageOptions.LargeImage = global::CV.Interface.Properties.Resources.reports_icon_48;
            this.navBarItem_CentroDeReportes.Name = "navBarItem_CentroDeReportes";
            this.navBarItem_CentroDeReportes.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.NavBarItemCentroDeReportesLinkClicked);
            // 
            // xtraTabbedMdiManager_Main
            // 
            this.xtraTabbedMdiManager_Main.MdiParent = this;
            this.xtraTabbedMdiManager_Main.SelectedPageChanged += new System.EventHandler(this.XtraTabbedMdiManagerMainSelectedPageChanged);
            // 
            // sbar_main
            // 
            this.sbar_main.Location = new System.Drawing.Point(0, 742);
            this.sbar_main.Name = "sbar_main";
            this.sbar_main.Size = new System.Drawing.Size(1016, 22);
            this.sbar_main.TabIndex = 4;
            this.sbar_main.Text = "statusBar1";
            // 
            // bgwLicenseCheck
            // 
            this.bgwLicenseCheck.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BgwLicenseCheckDoWork);
            this.bgwLicenseCheck.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BgwLicenseCheckRunWorkerCompleted);
            // 
            // bgwExpedienteReceiveNotification
            // 
            this.bgwExpedienteReceiveNotification.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwExpedienteReceiveNotification_DoWork);
            this.bgwExpedienteReceiveNotification.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwExpedienteReceiveNotification_RunWorkerCompleted);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "loadfrom_16x16.png");
            // 
            // tabAdministracion
            // 
            this.tabAdministracion.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup2});
            this.tabAdministracion.Name = "tabAdministracion";
            this.tabAdministracion.Text = "Administración";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem2_HojaDiaria);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Reportes";
            // 
            // barButtonItem2_HojaDiaria
            // 
            this.barButtonItem2_HojaDiaria.Caption = "Hoja Diaria";
            this.barButtonItem2_HojaDiaria.Id = 62;
            this.barButtonItem2_HojaDiaria.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem2.ImageOptions.Image")));
            this.barButtonItem2_HojaDiaria.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem2.ImageOptions.LargeImage")));
            this.barButtonItem2_HojaDiaria.Name = "barButtonItem2_HojaDiaria";
            this.barButtonItem2_HojaDiaria.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_HojaDiaria_ItemClick);
            // 
            // MainForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 764);
            this.Controls.Add(this.navBarControl_MainMenu);
            this.Controls.Add(this.sbar_main);
            this.Controls.Add(this.ribbonControl_Main);
            this.IsMdiContainer = true;
            this.Name = "MainForm";
            this.Ribbon = this.ribbonControl_Main;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager_Main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl_MainMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager_Main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Main;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Inicio;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Archivo;
        private DevExpress.XtraBars.Docking.DockManager dockManager_Main;
        private DevExpress.XtraNavBar.NavBarControl navBarControl_MainMenu;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup_Pacientes;
        private DevExpress.XtraNavBar.NavBarItem navBarItem_Pacientes_Lista;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup_Medicos;
        private DevExpress.XtraNavBar.NavBarItem navBarItem_Medicos_Perfil;
        private DevExpress.XtraTabbedMdi.XtraTabbedMdiManager xtraTabbedMdiManager_Main;
        private DevExpress.XtraNavBar.NavBarItem navBarItem_Pacientes_Agregar;
        private System.Windows.Forms.StatusBar sbar_main;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup_Consultorio;
        private DevExpress.XtraNavBar.NavBarItem navBarItem_Consultorio_Medico_Detalle;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup_Agenda;
        private DevExpress.XtraNavBar.NavBarItem navBarItem_Agenda;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup_Recepcionista;
        private DevExpress.XtraNavBar.NavBarItem navBarItem_RecepcionistaAgregar;
        private DevExpress.XtraNavBar.NavBarItem navBarItem_RecepcionistaMiPerfil;
        private DevExpress.XtraNavBar.NavBarItem navBarItem_MisRecepcionistas;
        private DevExpress.XtraNavBar.NavBarItem navBarItem_Consultorio_Recepcionista_Detalle;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup_Reportes;
        private DevExpress.XtraNavBar.NavBarItem navBarItem_CentroDeReportes;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Cortar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Copiar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Pegar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Sesion;
        private DevExpress.XtraBars.BarSubItem barSubItem_Salir;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_TerminarSesion;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Salir;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Paciente_Agregar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Recepcionista_Agregar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Editar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Deshacer;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_about;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Ayuda;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Actualizaciones;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Configuracion;
        private DevExpress.XtraBars.BarSubItem barSubItem_Activacion;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_GenerarCodigoDeActivacion;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Listado_Editar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Listado;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Activar;
        private DevExpress.XtraNavBar.NavBarItem navBarItem_Acceso;
        private DevExpress.XtraBars.BarSubItem barSubItem_Desactivacion;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Desactivar;
        private System.ComponentModel.BackgroundWorker bgwLicenseCheck;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup_Dashboard;
        private DevExpress.XtraNavBar.NavBarItem navBarItem_Dashboard;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarSubItem barSubItem_Ayuda;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ManualDeUsuario;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Soporte;
        private System.ComponentModel.BackgroundWorker bgwExpedienteReceiveNotification;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2_HojaDiaria;
        private DevExpress.XtraBars.Ribbon.RibbonPage tabAdministracion;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
    }
}
