/*
 * A WinForms editor for one Consultorio record, built from DevExpress layout and text editors.
 * LoadControl reads the record through ConsultorioService.Get and copies each field into its
 * editor, and Save reads the editors back into a new entity and passes it to
 * ConsultorioService.Save. GlobalModifiedData records unsaved edits. Every editable field's change
 * handler and both logo links set it, while LoadControl and Save clear it. Save needs the id that
 * LoadControl wrote into the read-only id box, so LoadControl has to run first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraLayout;
using CV.Core.Entities;
using CV.Data;
using CV.Services;
using CV.Interface.Properties;

namespace CV.Interface.Controls.Consultorio
{
    public class CtrlConsultorio : XtraUserControl
    {
        private IContainer components;
        private LayoutControl layoutControl1;
        private TextEdit txt_Telefono3;
        private TextEdit txt_Telefono2;
        private TextEdit txt_Telefono1;
        private TextEdit txt_CodigoPostal;
        private TextEdit txt_Estado;
        private TextEdit txt_Ciudad;
        private TextEdit txt_Delegacion;
        private TextEdit txt_Colonia;
        private TextEdit txt_Nombre;
        /// <summary>
        /// Read-only and holds the record id as text; Save parses it back with Convert.ToInt32, so
        /// it must still contain the number written by LoadControl.
        /// </summary>
        private TextEdit txt_ConsultorioId;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlItem layoutControlItem10;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlItem layoutControlItem12;
        private LayoutControlItem layoutControlItem13;
        private TextEdit txt_RFC;
        private MemoEdit memoEdit_Description;
        private MemoEdit memoEdit_Notas;
        private PictureEdit pictureEdit_Logo;
        private TextEdit txt_Telefono4;
        private LayoutControlItem layoutControlItem14;
        private LayoutControlItem layoutControlItem15;
        private LayoutControlItem layoutControlItem16;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem17;
        private MemoEdit memoEdit_Direccion;
        private LayoutControlItem layoutControlItem4;
        private EmptySpaceItem emptySpaceItem3;
        private EmptySpaceItem emptySpaceItem4;
        private EmptySpaceItem emptySpaceItem5;
        private TextEdit txt_Email;
        private TextEdit txt_Website;
        private EmptySpaceItem emptySpaceItem6;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem18;
        /// <summary>
        /// Enabled only while a logo is shown: LoadLogo, the add handler and the remove handler
        /// each set it to match.
        /// </summary>
        private LinkLabel link_Eliminar;
        private LinkLabel link_Agregar;
        private LayoutControlItem layoutControlItem19;
        private LayoutControlItem layoutControlItem20;
        /// <summary>
        /// Used only by LinkAgregarLinkClicked to pick a logo file.
        /// </summary>
        private XtraOpenFileDialog openFileDialog_Logo;
        /// <summary>
        /// Carries the not-blank rule that InitializeComponent attaches to txt_Nombre.
        /// </summary>
        private DXValidationProvider vp_Consultorio;
        /// <summary>
        /// A static help icon next to the R.F.C. box whose only role is to show the tooltip set in
        /// InitializeComponent.
        /// </summary>
        private PictureEdit pictureEdit1;
        private LayoutControlItem layoutControlItem21;
        private EmptySpaceItem emptySpaceItem9;
        private EmptySpaceItem emptySpaceItem2;

        public CtrlConsultorio()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True once any field or the logo changes after the last LoadControl or Save; the class
        /// only sets it, so acting on it is up to the caller.
        /// </summary>
        public bool GlobalModifiedData { get; private set; }

        /// <summary>
        /// Filling each editor raises its EditValueChanged handler, which marks the data as
        /// modified. The flag is therefore reset only after all fields, logo included, have been
        /// written, so a freshly loaded record reads as unchanged.
        /// </summary>
        public void LoadControl(int consultorioId)
        {
            ConsultorioService service = new ConsultorioService();
            Core.Entities.Consultorio consultorio = service.Get(consultorioId);

            txt_ConsultorioId.Text = consultorio.Id.ToString();
            txt_Nombre.Text = consultorio.Nombre;
            memoEdit_Description.Text = consultorio.Descripcion;
            memoEdit_Direccion.Text = consultorio.Direccion1;
            txt_Colonia.Text = consultorio.Colonia;
            txt_Delegacion.Text = consultorio.Delegacion;
            txt_Ciudad.Text = consultorio.Ciudad;
            txt_Estado.Text = consultorio.Estado;
            txt_CodigoPostal.Text = consultorio.CodigoPostal;
            txt_Telefono1.Text = consultorio.Telefono1;
            txt_Telefono2.Text = consultorio.Telefono2;
            txt_Telefono3.Text = consultorio.Telefono3;
            txt_Telefono4.Text = consultorio.Telefono4;
            txt_RFC.Text = consultorio.Rfc;
            // Sets the picture and enables the remove link only when the stored logo is non-null.
            LoadLogo(consultorio.Logo);
            memoEdit_Notas.Text = consultorio.Observaciones;
            txt_Website.Text = consultorio.Website;
            txt_Email.Text = consultorio.Email;

            GlobalModifiedData = false;
        }

        /// <summary>
        /// Builds a fresh entity from the current editor values rather than updating the loaded
        /// one. The Id comes from the read-only box, so the save targets the record that was
        /// loaded. Logo is null if the user removed it.
        /// </summary>
        public void Save()
        {
            ConsultorioService service = new ConsultorioService();
            Core.Entities.Consultorio consultorio = new Core.Entities.Consultorio
            {
                Id = Convert.ToInt32(txt_ConsultorioId.Text),
                Nombre = txt_Nombre.Text,
                Descripcion = memoEdit_Description.Text,
                Direccion1 = memoEdit_Direccion.Text,
                Colonia = txt_Colonia.Text,
                Delegacion = txt_Delegacion.Text,
                Ciudad = txt_Ciudad.Text,
                Estado = txt_Estado.Text,
                CodigoPostal = txt_CodigoPostal.Text,
                Telefono1 = txt_Telefono1.Text,
                Telefono2 = txt_Telefono2.Text,
                Telefono3 = txt_Telefono3.Text,
                Telefono4 = txt_Telefono4.Text,
                Rfc = txt_RFC.Text,
                Observaciones = memoEdit_Notas.Text,
                Logo = pictureEdit_Logo.Image,
                Website = txt_Website.Text,
                Email = txt_Email.Text
            };

            service.Save(consultorio);

            GlobalModifiedData = false;
        }

        /// <summary>
        /// Both branches leave the picture equal to the argument; the only state derived from it is
        /// whether the remove link is usable.
        /// </summary>
        private void LoadLogo(Image logo)
        {
            if (logo != null)
            {
                pictureEdit_Logo.Image = logo;
            }
            else
            {
                pictureEdit_Logo.Image = null;
            }

            link_Eliminar.Enabled = logo != null;
        }

        private void SetModifiedData()
        {
            GlobalModifiedData = true;
        }

        /// <summary>
        /// Cancelling the dialog or choosing an empty file name leaves the picture and the modified
        /// flag untouched. Any exception while checking or reading the file is shown as a warning,
        /// and again nothing changes.
        /// </summary>
        private void LinkAgregarLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (openFileDialog_Logo.ShowDialog() != DialogResult.OK)
                return;

            string fileName = openFileDialog_Logo.FileName;
            if (!string.IsNullOrEmpty(fileName))
            {
                try
                {
                    var file = new FileInfo(fileName);
                    // FileInfo.Extension includes the leading dot, so for "logo.png" the check
                    // receives ".png".
                    if (!Functions.PictureHasValidFormat(file.Extension))
                    {
                        XtraMessageBox.Show(
                            string.Format("La imagen seleccionada no tiene un formato válido. Por favor seleccione una imagen con uno de los siguientes formatos: \n\r\n\rJPG \n\rGIF \n\rPNG \n\ró BMP"), 
                            "Mensaje del Sistema",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    Image image;
                    // The bytes are copied into a MemoryStream so the file itself is closed once
                    // the using block ends. GDI+ requires the stream behind an image from
                    // Image.FromStream to stay open while the image lives, which is why the memory
                    // stream is left undisposed.
                    using (FileStream fileStream = File.Open(fileName, FileMode.Open, FileAccess.Read))
                    {
                        var memoryStream = new MemoryStream();
                        fileStream.CopyTo(memoryStream);
                        // CopyTo leaves the position at the end of the data, so it is rewound
                        // before decoding; reading from the end would find no image.
                        memoryStream.Position = 0;
                        image = Image.FromStream(memoryStream);
                    }

                    // Only one logo at a time: adding is disabled until the current one is
                    // removed.
                    link_Eliminar.Enabled = true;
                    link_Agregar.Enabled = false;
                    pictureEdit_Logo.Image = image;

                    SetModifiedData();
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show("Un error se ha producido al cargar el Logo.\n\n" + ex.Message,
                        "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Clears the picture, so a following Save stores a null Logo, and swaps which link is
        /// enabled.
        /// </summary>
        private void LinkEliminarLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            pictureEdit_Logo.Image = null;
            link_Agregar.Enabled = true;
            link_Eliminar.Enabled = false;

            SetModifiedData();
        }

        /// <summary>
        /// Each EditValueChanged handler below only marks the data as modified. They fire for
        /// programmatic changes too, which LoadControl offsets by resetting the flag at its end.
        /// </summary>
        private void TxtNombreEditValueChanged(object sender, EventArgs e)
        {
            SetModifiedData();
        }

        private void MemoEditDescriptionEditValueChanged(object sender, EventArgs e)
        {
            SetModifiedData();
        }

        private void MemoEditDireccionEditValueChanged(object sender, EventArgs e)
        {
            SetModifiedData();
        }

        private void TxtColoniaEditValueChanged(object sender, EventArgs e)
        {
            SetModifiedData();
        }

        private void TxtDelegacionEditValueChanged(object sender, EventArgs e)
        {
            SetModifiedData();
        }

        private void TxtCiudadEditValueChanged(object sender, EventArgs e)
        {
            SetModifiedData();
        }

        private void TxtEstadoEditValueChanged(object sender, EventArgs e)
        {
            SetModifiedData();
        }

        private void TxtCodigoPostalEditValueChanged(object sender, EventArgs e)
        {
            SetModifiedData();
        }

        private void TxtRfcEditValueChanged(object sender, EventArgs e)
        {
            SetModifiedData();
        }

        private void MemoEditNotasEditValueChanged(object sender, EventArgs e)
        {
            SetModifiedData();
        }

        private void TxtTelefono1EditValueChanged(object sender, EventArgs e)
        {
            SetModifiedData();
        }

        private void TxtTelefono3EditValueChanged(object sender, EventArgs e)
        {
            SetModifiedData();
        }

        private void TxtTelefono2EditValueChanged(object sender, EventArgs e)
        {
            SetModifiedData();
        }

        private void TxtTelefono4EditValueChanged(object sender, EventArgs e)
        {
            SetModifiedData();
        }

        private void TxtWebsiteEditValueChanged(object sender, EventArgs e)
        {
            SetModifiedData();
        }

        /// <summary>
        /// Last of the per-field handlers; the read-only id box and the picture editor have none,
        /// so logo changes are tracked only through the two links.
        /// </summary>
        private void TxtEmailEditValueChanged(object sender, EventArgs e)
        {
            SetModifiedData();
        }

        /// <summary>
        /// Disposes the component container, which owns the file dialog and the validation provider
        /// created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the size limits, masks and positions of the editors, wires every change handler and
        /// attaches the not-blank warning rule for txt_Nombre to vp_Consultorio. Txt_Email uses a
        /// regular-expression mask and the four phone boxes use the "n" mask. Captions are
        /// right-aligned in a fixed 88-pixel column, with a 32-pixel spacer separating the address
        /// column from the logo and contact column.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            SuperToolTip superToolTip1 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem1 = new ToolTipTitleItem();
            ToolTipItem toolTipItem1 = new ToolTipItem();
            ConditionValidationRule conditionValidationRule1 = new ConditionValidationRule();
            layoutControl1 = new LayoutControl();
            pictureEdit1 = new PictureEdit();
            link_Eliminar = new LinkLabel();
            link_Agregar = new LinkLabel();
            txt_Email = new TextEdit();
            txt_Website = new TextEdit();
            memoEdit_Direccion = new MemoEdit();
            txt_RFC = new TextEdit();
            memoEdit_Description = new MemoEdit();
            memoEdit_Notas = new MemoEdit();
            pictureEdit_Logo = new PictureEdit();
            txt_Telefono4 = new TextEdit();
            txt_Telefono3 = new TextEdit();
            txt_Telefono2 = new TextEdit();
            txt_Telefono1 = new TextEdit();
            txt_CodigoPostal = new TextEdit();
            txt_Estado = new TextEdit();
            txt_Ciudad = new TextEdit();
            txt_Delegacion = new TextEdit();
            txt_Colonia = new TextEdit();
            txt_Nombre = new TextEdit();
            txt_ConsultorioId = new TextEdit();
            layoutControlGroup1 = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            layoutControlItem2 = new LayoutControlItem();
            layoutControlItem6 = new LayoutControlItem();
            layoutControlItem7 = new LayoutControlItem();
            layoutControlItem8 = new LayoutControlItem();
            layoutControlItem9 = new LayoutControlItem();
            layoutControlItem10 = new LayoutControlItem();
            layoutControlItem16 = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            layoutControlItem3 = new LayoutControlItem();
            layoutControlItem17 = new LayoutControlItem();
            layoutControlItem4 = new LayoutControlItem();
            layoutControlItem15 = new LayoutControlItem();
            emptySpaceItem3 = new EmptySpaceItem();
            emptySpaceItem4 = new EmptySpaceItem();
            layoutControlItem11 = new LayoutControlItem();
            emptySpaceItem5 = new EmptySpaceItem();
            emptySpaceItem6 = new EmptySpaceItem();
            layoutControlItem5 = new LayoutControlItem();
            layoutControlItem18 = new LayoutControlItem();
            layoutControlItem21 = new LayoutControlItem();
            emptySpaceItem9 = new EmptySpaceItem();
            layoutControlItem13 = new LayoutControlItem();
            layoutControlItem12 = new LayoutControlItem();
            layoutControlItem14 = new LayoutControlItem();
            layoutControlItem19 = new LayoutControlItem();
            layoutControlItem20 = new LayoutControlItem();
            emptySpaceItem2 = new EmptySpaceItem();
            openFileDialog_Logo = new XtraOpenFileDialog(components);
            vp_Consultorio = new DXValidationProvider(components);
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)pictureEdit1.Properties).BeginInit();
            ((ISupportInitialize)txt_Email.Properties).BeginInit();
            ((ISupportInitialize)txt_Website.Properties).BeginInit();
            ((ISupportInitialize)memoEdit_Direccion.Properties).BeginInit();
            ((ISupportInitialize)txt_RFC.Properties).BeginInit();
            ((ISupportInitialize)memoEdit_Description.Properties).BeginInit();
            ((ISupportInitialize)memoEdit_Notas.Properties).BeginInit();
            ((ISupportInitialize)pictureEdit_Logo.Properties).BeginInit();
            ((ISupportInitialize)txt_Telefono4.Properties).BeginInit();
            ((ISupportInitialize)txt_Telefono3.Properties).BeginInit();
            ((ISupportInitialize)txt_Telefono2.Properties).BeginInit();
            ((ISupportInitialize)txt_Telefono1.Properties).BeginInit();
            ((ISupportInitialize)txt_CodigoPostal.Properties).BeginInit();
            ((ISupportInitialize)txt_Estado.Properties).BeginInit();
            ((ISupportInitialize)txt_Ciudad.Properties).BeginInit();
            ((ISupportInitialize)txt_Delegacion.Properties).BeginInit();
            ((ISupportInitialize)txt_Colonia.Properties).BeginInit();
            ((ISupportInitialize)txt_Nombre.Properties).BeginInit();
            ((ISupportInitialize)txt_ConsultorioId.Properties).BeginInit();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)layoutControlItem6).BeginInit();
            ((ISupportInitialize)layoutControlItem7).BeginInit();
            ((ISupportInitialize)layoutControlItem8).BeginInit();
            ((ISupportInitialize)layoutControlItem9).BeginInit();
            ((ISupportInitialize)layoutControlItem10).BeginInit();
            ((ISupportInitialize)layoutControlItem16).BeginInit();
            ((ISupportInitialize)emptySpaceItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            ((ISupportInitialize)layoutControlItem17).BeginInit();
            ((ISupportInitialize)layoutControlItem4).BeginInit();
            ((ISupportInitialize)layoutControlItem15).BeginInit();
            ((ISupportInitialize)emptySpaceItem3).BeginInit();
            ((ISupportInitialize)emptySpaceItem4).BeginInit();
            ((ISupportInitialize)layoutControlItem11).BeginInit();
            ((ISupportInitialize)emptySpaceItem5).BeginInit();
            ((ISupportInitialize)emptySpaceItem6).BeginInit();
            ((ISupportInitialize)layoutControlItem5).BeginInit();
            ((ISupportInitialize)layoutControlItem18).BeginInit();
            ((ISupportInitialize)layoutControlItem21).BeginInit();
            ((ISupportInitialize)emptySpaceItem9).BeginInit();
            ((ISupportInitialize)layoutControlItem13).BeginInit();
            ((ISupportInitialize)layoutControlItem12).BeginInit();
            ((ISupportInitialize)layoutControlItem14).BeginInit();
            ((ISupportInitialize)layoutControlItem19).BeginInit();
            ((ISupportInitialize)layoutControlItem20).BeginInit();
            ((ISupportInitialize)emptySpaceItem2).BeginInit();
            ((ISupportInitialize)vp_Consultorio).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(pictureEdit1);
            layoutControl1.Controls.Add(link_Eliminar);
            layoutControl1.Controls.Add(link_Agregar);
            layoutControl1.Controls.Add(txt_Email);
            layoutControl1.Controls.Add(txt_Website);
            layoutControl1.Controls.Add(memoEdit_Direccion);
            layoutControl1.Controls.Add(txt_RFC);
            layoutControl1.Controls.Add(memoEdit_Description);
            layoutControl1.Controls.Add(memoEdit_Notas);
            layoutControl1.Controls.Add(pictureEdit_Logo);
            layoutControl1.Controls.Add(txt_Telefono4);
            layoutControl1.Controls.Add(txt_Telefono3);
            layoutControl1.Controls.Add(txt_Telefono2);
            layoutControl1.Controls.Add(txt_Telefono1);
            layoutControl1.Controls.Add(txt_CodigoPostal);
            layoutControl1.Controls.Add(txt_Estado);
            layoutControl1.Controls.Add(txt_Ciudad);
            layoutControl1.Controls.Add(txt_Delegacion);
            layoutControl1.Controls.Add(txt_Colonia);
            layoutControl1.Controls.Add(txt_Nombre);
            layoutControl1.Controls.Add(txt_ConsultorioId);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(804, 282, 650, 400);
            layoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new Size(804, 451);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // pictureEdit1
            // 
            pictureEdit1.EditValue = Resources.information_help;
            pictureEdit1.Location = new Point(40, 324);
            pictureEdit1.Name = "pictureEdit1";
            pictureEdit1.Properties.Appearance.BackColor = Color.Transparent;
            pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            pictureEdit1.Properties.BorderStyle = BorderStyles.NoBorder;
            pictureEdit1.Properties.PictureAlignment = ContentAlignment.TopCenter;
            pictureEdit1.Properties.SizeMode = PictureSizeMode.Squeeze;
            pictureEdit1.Size = new Size(16, 20);
            pictureEdit1.StyleController = layoutControl1;
            toolTipTitleItem1.Text = "Número de Identificación para el Pago de Impuestos";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "El R.F.C. es el Registro Federal de Causantes o Contribuyentes. Esta clave la requiere toda persona física en México para realizar actividades económicas lícitas que estén obligadas a pagar impuestos.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            pictureEdit1.SuperTip = superToolTip1;
            pictureEdit1.TabIndex = 20;
            // 
            // link_Eliminar
            // 
            link_Eliminar.Location = new Point(433, 165);
            link_Eliminar.Name = "link_Eliminar";
            link_Eliminar.Size = new Size(49, 20);
            link_Eliminar.TabIndex = 12;
            link_Eliminar.TabStop = true;
            link_Eliminar.Text = "Eliminar";
            link_Eliminar.LinkClicked += LinkEliminarLinkClicked;
            // 
            // link_Agregar
            // 
            link_Agregar.Location = new Point(379, 165);
            link_Agregar.Name = "link_Agregar";
            link_Agregar.Size = new Size(50, 20);
            link_Agregar.TabIndex = 11;
            link_Agregar.TabStop = true;
            link_Agregar.Text = "Agregar";
            link_Agregar.LinkClicked += LinkAgregarLinkClicked;
            // 
            // txt_Email
            // 
            txt_Email.Location = new Point(472, 341);
            txt_Email.Name = "txt_Email";
            txt_Email.Properties.Mask.EditMask = "([a-zA-Z0-9_\\-\\.]+)@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([a-zA-Z0-9\\-]+\\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\\]?)";
            txt_Email.Properties.Mask.MaskType = MaskType.RegEx;
            txt_Email.Properties.MaxLength = 100;
            txt_Email.Size = new Size(201, 20);
            txt_Email.StyleController = layoutControl1;
            txt_Email.TabIndex = 18;
            txt_Email.EditValueChanged += TxtEmailEditValueChanged;
            // 
            // txt_Website
            // 
            txt_Website.Location = new Point(472, 313);
            txt_Website.Name = "txt_Website";
            txt_Website.Properties.MaxLength = 75;
            txt_Website.Size = new Size(201, 20);
            txt_Website.StyleController = layoutControl1;
            txt_Website.TabIndex = 17;
            txt_Website.EditValueChanged += TxtWebsiteEditValueChanged;
            // 
            // memoEdit_Direccion
            // 
            memoEdit_Direccion.Location = new Point(99, 111);
            memoEdit_Direccion.Name = "memoEdit_Direccion";
            memoEdit_Direccion.Properties.MaxLength = 150;
            memoEdit_Direccion.Size = new Size(242, 65);
            memoEdit_Direccion.StyleController = layoutControl1;
            memoEdit_Direccion.TabIndex = 3;
            memoEdit_Direccion.EditValueChanged += MemoEditDireccionEditValueChanged;
            // 
            // txt_RFC
            // 
            txt_RFC.Location = new Point(101, 324);
            txt_RFC.Name = "txt_RFC";
            txt_RFC.Properties.MaxLength = 20;
            txt_RFC.Size = new Size(240, 20);
            txt_RFC.StyleController = layoutControl1;
            txt_RFC.TabIndex = 9;
            txt_RFC.EditValueChanged += TxtRfcEditValueChanged;
            // 
            // memoEdit_Description
            // 
            memoEdit_Description.Location = new Point(99, 64);
            memoEdit_Description.Name = "memoEdit_Description";
            memoEdit_Description.Properties.MaxLength = 125;
            memoEdit_Description.Size = new Size(242, 39);
            memoEdit_Description.StyleController = layoutControl1;
            memoEdit_Description.TabIndex = 2;
            memoEdit_Description.EditValueChanged += MemoEditDescriptionEditValueChanged;
            // 
            // memoEdit_Notas
            // 
            memoEdit_Notas.Location = new Point(99, 352);
            memoEdit_Notas.Name = "memoEdit_Notas";
            memoEdit_Notas.Properties.MaxLength = 250;
            memoEdit_Notas.Size = new Size(242, 64);
            memoEdit_Notas.StyleController = layoutControl1;
            memoEdit_Notas.TabIndex = 10;
            memoEdit_Notas.EditValueChanged += MemoEditNotasEditValueChanged;
            // 
            // pictureEdit_Logo
            // 
            pictureEdit_Logo.EditValue = Resources.Logo;
            pictureEdit_Logo.Location = new Point(379, 22);
            pictureEdit_Logo.Name = "pictureEdit_Logo";
            pictureEdit_Logo.Properties.SizeMode = PictureSizeMode.Squeeze;
            pictureEdit_Logo.Size = new Size(296, 139);
            pictureEdit_Logo.StyleController = layoutControl1;
            pictureEdit_Logo.TabIndex = 19;
            // 
            // txt_Telefono4
            // 
            txt_Telefono4.Location = new Point(472, 285);
            txt_Telefono4.Name = "txt_Telefono4";
            txt_Telefono4.Properties.Mask.EditMask = "n";
            txt_Telefono4.Properties.MaxLength = 20;
            txt_Telefono4.Size = new Size(201, 20);
            txt_Telefono4.StyleController = layoutControl1;
            txt_Telefono4.TabIndex = 16;
            txt_Telefono4.EditValueChanged += TxtTelefono4EditValueChanged;
            // 
            // txt_Telefono3
            // 
            txt_Telefono3.Location = new Point(472, 257);
            txt_Telefono3.Name = "txt_Telefono3";
            txt_Telefono3.Properties.Mask.EditMask = "n";
            txt_Telefono3.Properties.MaxLength = 20;
            txt_Telefono3.Size = new Size(201, 20);
            txt_Telefono3.StyleController = layoutControl1;
            txt_Telefono3.TabIndex = 15;
            txt_Telefono3.EditValueChanged += TxtTelefono3EditValueChanged;
            // 
            // txt_Telefono2
            // 
            txt_Telefono2.Location = new Point(472, 229);
            txt_Telefono2.Name = "txt_Telefono2";
            txt_Telefono2.Properties.Mask.EditMask = "n";
            txt_Telefono2.Properties.MaxLength = 20;
            txt_Telefono2.Size = new Size(201, 20);
            txt_Telefono2.StyleController = layoutControl1;
            txt_Telefono2.TabIndex = 14;
            txt_Telefono2.EditValueChanged += TxtTelefono2EditValueChanged;
            // 
            // txt_Telefono1
            // 
            txt_Telefono1.Location = new Point(472, 201);
            txt_Telefono1.Name = "txt_Telefono1";
            txt_Telefono1.Properties.Mask.EditMask = "n";
            txt_Telefono1.Properties.MaxLength = 20;
            txt_Telefono1.Size = new Size(201, 20);
            txt_Telefono1.StyleController = layoutControl1;
            txt_Telefono1.TabIndex = 13;
            txt_Telefono1.EditValueChanged += TxtTelefono1EditValueChanged;
            // 
            // txt_CodigoPostal
            // 
            txt_CodigoPostal.Location = new Point(99, 296);
            txt_CodigoPostal.Name = "txt_CodigoPostal";
            txt_CodigoPostal.Properties.MaxLength = 10;
            txt_CodigoPostal.Size = new Size(242, 20);
            txt_CodigoPostal.StyleController = layoutControl1;
            txt_CodigoPostal.TabIndex = 8;
            txt_CodigoPostal.EditValueChanged += TxtCodigoPostalEditValueChanged;
            // 
            // txt_Estado
            // 
            txt_Estado.Location = new Point(99, 268);
            txt_Estado.Name = "txt_Estado";
            txt_Estado.Properties.MaxLength = 50;
            txt_Estado.Size = new Size(242, 20);
            txt_Estado.StyleController = layoutControl1;
            txt_Estado.TabIndex = 7;
            txt_Estado.EditValueChanged += TxtEstadoEditValueChanged;
            // 
            // txt_Ciudad
            // 
            txt_Ciudad.Location = new Point(99, 240);
            txt_Ciudad.Name = "txt_Ciudad";
            txt_Ciudad.Properties.MaxLength = 50;
            txt_Ciudad.Size = new Size(242, 20);
            txt_Ciudad.StyleController = layoutControl1;
            txt_Ciudad.TabIndex = 6;
            txt_Ciudad.EditValueChanged += TxtCiudadEditValueChanged;
            // 
            // txt_Delegacion
            // 
            txt_Delegacion.Location = new Point(99, 212);
            txt_Delegacion.Name = "txt_Delegacion";
            txt_Delegacion.Properties.MaxLength = 50;
            txt_Delegacion.Size = new Size(242, 20);
            txt_Delegacion.StyleController = layoutControl1;
            txt_Delegacion.TabIndex = 5;
            txt_Delegacion.EditValueChanged += TxtDelegacionEditValueChanged;
            // 
            // txt_Colonia
            // 
            txt_Colonia.Location = new Point(99, 184);
            txt_Colonia.Name = "txt_Colonia";
            txt_Colonia.Properties.MaxLength = 50;
            txt_Colonia.Size = new Size(242, 20);
            txt_Colonia.StyleController = layoutControl1;
            txt_Colonia.TabIndex = 4;
            txt_Colonia.EditValueChanged += TxtColoniaEditValueChanged;
            // 
            // txt_Nombre
            // 
            txt_Nombre.Location = new Point(99, 36);
            txt_Nombre.Name = "txt_Nombre";
            txt_Nombre.Properties.Appearance.BackColor = Color.LavenderBlush;
            txt_Nombre.Properties.Appearance.Options.UseBackColor = true;
            txt_Nombre.Properties.MaxLength = 50;
            txt_Nombre.Properties.ValidateOnEnterKey = true;
            txt_Nombre.Size = new Size(242, 20);
            txt_Nombre.StyleController = layoutControl1;
            txt_Nombre.TabIndex = 1;
            conditionValidationRule1.ConditionOperator = ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "El Nombre del Consultorio es requerido.";
            conditionValidationRule1.ErrorType = ErrorType.Warning;
            vp_Consultorio.SetValidationRule(txt_Nombre, conditionValidationRule1);
            txt_Nombre.EditValueChanged += TxtNombreEditValueChanged;
            // 
            // txt_ConsultorioId
            // 
            txt_ConsultorioId.Location = new Point(99, 8);
            txt_ConsultorioId.Name = "txt_ConsultorioId";
            txt_ConsultorioId.Properties.Appearance.BackColor = Color.WhiteSmoke;
            txt_ConsultorioId.Properties.Appearance.Options.UseBackColor = true;
            txt_ConsultorioId.Properties.ReadOnly = true;
            txt_ConsultorioId.Size = new Size(242, 20);
            txt_ConsultorioId.StyleController = layoutControl1;
            txt_ConsultorioId.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[]
            {
                layoutControlItem1, layoutControlItem2, layoutControlItem6, layoutControlItem7, layoutControlItem8,
                layoutControlItem9, layoutControlItem10, layoutControlItem16, emptySpaceItem1, layoutControlItem3,
                layoutControlItem17, layoutControlItem4, layoutControlItem15, emptySpaceItem3, emptySpaceItem4,
                layoutControlItem11, emptySpaceItem5, emptySpaceItem6, layoutControlItem5, layoutControlItem18,
                layoutControlItem21, emptySpaceItem9, layoutControlItem13, layoutControlItem12, layoutControlItem14,
                layoutControlItem19, layoutControlItem20, emptySpaceItem2
            });
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            layoutControlGroup1.Size = new Size(804, 451);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem1.AppearanceItemCaption.TextOptions.HAlignment = HorzAlignment.Far;
            layoutControlItem1.Control = txt_ConsultorioId;
            layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.MaxSize = new Size(341, 28);
            layoutControlItem1.MinSize = new Size(341, 28);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            layoutControlItem1.Size = new Size(341, 28);
            layoutControlItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem1.Text = "Consultorio No.";
            layoutControlItem1.TextSize = new Size(88, 13);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.AppearanceItemCaption.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            layoutControlItem2.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItem2.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem2.AppearanceItemCaption.TextOptions.HAlignment = HorzAlignment.Far;
            layoutControlItem2.Control = txt_Nombre;
            layoutControlItem2.CustomizationFormText = "Nombre";
            layoutControlItem2.Location = new Point(0, 28);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            layoutControlItem2.Size = new Size(341, 28);
            layoutControlItem2.Text = "Nombre";
            layoutControlItem2.TextSize = new Size(88, 13);
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem6.AppearanceItemCaption.TextOptions.HAlignment = HorzAlignment.Far;
            layoutControlItem6.Control = txt_Colonia;
            layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            layoutControlItem6.Location = new Point(0, 176);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            layoutControlItem6.Size = new Size(341, 28);
            layoutControlItem6.Text = "Colonia";
            layoutControlItem6.TextSize = new Size(88, 13);
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem7.AppearanceItemCaption.TextOptions.HAlignment = HorzAlignment.Far;
            layoutControlItem7.Control = txt_Delegacion;
            layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            layoutControlItem7.Location = new Point(0, 204);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            layoutControlItem7.Size = new Size(341, 28);
            layoutControlItem7.Text = "Delegación";
            layoutControlItem7.TextSize = new Size(88, 13);
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem8.AppearanceItemCaption.TextOptions.HAlignment = HorzAlignment.Far;
            layoutControlItem8.Control = txt_Ciudad;
            layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            layoutControlItem8.Location = new Point(0, 232);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            layoutControlItem8.Size = new Size(341, 28);
            layoutControlItem8.Text = "Ciudad";
            layoutControlItem8.TextSize = new Size(88, 13);
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem9.AppearanceItemCaption.TextOptions.HAlignment = HorzAlignment.Far;
            layoutControlItem9.Control = txt_Estado;
            layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            layoutControlItem9.Location = new Point(0, 260);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            layoutControlItem9.Size = new Size(341, 28);
            layoutControlItem9.Text = "Estado";
            layoutControlItem9.TextSize = new Size(88, 13);
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem10.AppearanceItemCaption.TextOptions.HAlignment = HorzAlignment.Far;
            layoutControlItem10.Control = txt_CodigoPostal;
            layoutControlItem10.CustomizationFormText = "layoutControlItem10";
            layoutControlItem10.Location = new Point(0, 288);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            layoutControlItem10.Size = new Size(341, 28);
            layoutControlItem10.Text = "Código Postal";
            layoutControlItem10.TextSize = new Size(88, 13);
            // 
            // layoutControlItem16
            // 
            layoutControlItem16.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem16.AppearanceItemCaption.TextOptions.HAlignment = HorzAlignment.Far;
            layoutControlItem16.Control = memoEdit_Notas;
            layoutControlItem16.CustomizationFormText = "layoutControlItem16";
            layoutControlItem16.Location = new Point(0, 344);
            layoutControlItem16.MaxSize = new Size(0, 72);
            layoutControlItem16.MinSize = new Size(109, 72);
            layoutControlItem16.Name = "layoutControlItem16";
            layoutControlItem16.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            layoutControlItem16.Size = new Size(341, 72);
            layoutControlItem16.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem16.Text = "Observaciones";
            layoutControlItem16.TextSize = new Size(88, 13);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            emptySpaceItem1.Location = new Point(373, 361);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new Size(300, 82);
            emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem3.AppearanceItemCaption.TextOptions.HAlignment = HorzAlignment.Far;
            layoutControlItem3.Control = memoEdit_Description;
            layoutControlItem3.CustomizationFormText = "Descripcion";
            layoutControlItem3.Location = new Point(0, 56);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            layoutControlItem3.Size = new Size(341, 47);
            layoutControlItem3.Text = "Descripción";
            layoutControlItem3.TextSize = new Size(88, 13);
            // 
            // layoutControlItem17
            // 
            layoutControlItem17.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem17.AppearanceItemCaption.TextOptions.HAlignment = HorzAlignment.Far;
            layoutControlItem17.Control = txt_RFC;
            layoutControlItem17.CustomizationFormText = "RFC";
            layoutControlItem17.Location = new Point(56, 316);
            layoutControlItem17.Name = "layoutControlItem17";
            layoutControlItem17.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            layoutControlItem17.Size = new Size(285, 28);
            layoutControlItem17.Text = "R.F.C.";
            layoutControlItem17.TextAlignMode = TextAlignModeItem.AutoSize;
            layoutControlItem17.TextSize = new Size(32, 13);
            layoutControlItem17.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem4.AppearanceItemCaption.TextOptions.HAlignment = HorzAlignment.Far;
            layoutControlItem4.Control = memoEdit_Direccion;
            layoutControlItem4.CustomizationFormText = "Direccion";
            layoutControlItem4.Location = new Point(0, 103);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            layoutControlItem4.Size = new Size(341, 73);
            layoutControlItem4.Text = "Dirección";
            layoutControlItem4.TextSize = new Size(88, 13);
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.Control = pictureEdit_Logo;
            layoutControlItem15.CustomizationFormText = "layoutControlItem15";
            layoutControlItem15.Location = new Point(373, 0);
            layoutControlItem15.Name = "layoutControlItem15";
            layoutControlItem15.Size = new Size(300, 159);
            layoutControlItem15.Text = "Logo";
            layoutControlItem15.TextLocation = Locations.Top;
            layoutControlItem15.TextSize = new Size(88, 13);
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            emptySpaceItem3.Location = new Point(341, 0);
            emptySpaceItem3.MaxSize = new Size(32, 0);
            emptySpaceItem3.MinSize = new Size(32, 10);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new Size(32, 443);
            emptySpaceItem3.SizeConstraintsType = SizeConstraintsType.Custom;
            emptySpaceItem3.TextSize = new Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            emptySpaceItem4.AllowHotTrack = false;
            emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            emptySpaceItem4.Location = new Point(673, 0);
            emptySpaceItem4.Name = "emptySpaceItem4";
            emptySpaceItem4.Size = new Size(123, 443);
            emptySpaceItem4.TextSize = new Size(0, 0);
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem11.AppearanceItemCaption.TextOptions.HAlignment = HorzAlignment.Far;
            layoutControlItem11.Control = txt_Telefono1;
            layoutControlItem11.CustomizationFormText = "layoutControlItem11";
            layoutControlItem11.Location = new Point(373, 193);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            layoutControlItem11.Size = new Size(300, 28);
            layoutControlItem11.Text = "Teléfono 1";
            layoutControlItem11.TextSize = new Size(88, 13);
            // 
            // emptySpaceItem5
            // 
            emptySpaceItem5.AllowHotTrack = false;
            emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            emptySpaceItem5.Location = new Point(373, 183);
            emptySpaceItem5.MaxSize = new Size(0, 10);
            emptySpaceItem5.MinSize = new Size(10, 10);
            emptySpaceItem5.Name = "emptySpaceItem5";
            emptySpaceItem5.Size = new Size(300, 10);
            emptySpaceItem5.SizeConstraintsType = SizeConstraintsType.Custom;
            emptySpaceItem5.TextSize = new Size(0, 0);
            // 
            // emptySpaceItem6
            // 
            emptySpaceItem6.AllowHotTrack = false;
            emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            emptySpaceItem6.Location = new Point(0, 416);
            emptySpaceItem6.Name = "emptySpaceItem6";
            emptySpaceItem6.Size = new Size(341, 27);
            emptySpaceItem6.TextSize = new Size(0, 0);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem5.AppearanceItemCaption.TextOptions.HAlignment = HorzAlignment.Far;
            layoutControlItem5.Control = txt_Website;
            layoutControlItem5.CustomizationFormText = "Sitio Web";
            layoutControlItem5.Location = new Point(373, 305);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            layoutControlItem5.Size = new Size(300, 28);
            layoutControlItem5.Text = "Sitio Web";
            layoutControlItem5.TextSize = new Size(88, 13);
            // 
            // layoutControlItem18
            // 
            layoutControlItem18.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem18.AppearanceItemCaption.TextOptions.HAlignment = HorzAlignment.Far;
            layoutControlItem18.Control = txt_Email;
            layoutControlItem18.CustomizationFormText = "E-mail";
            layoutControlItem18.Location = new Point(373, 333);
            layoutControlItem18.Name = "layoutControlItem18";
            layoutControlItem18.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            layoutControlItem18.Size = new Size(300, 28);
            layoutControlItem18.Text = "Correo Electrónico";
            layoutControlItem18.TextSize = new Size(88, 13);
            // 
            // layoutControlItem21
            // 
            layoutControlItem21.AppearanceItemCaption.BorderColor = Color.Transparent;
            layoutControlItem21.AppearanceItemCaption.Options.UseBorderColor = true;
            layoutControlItem21.Control = pictureEdit1;
            layoutControlItem21.CustomizationFormText = "layoutControlItem21";
            layoutControlItem21.Location = new Point(32, 316);
            layoutControlItem21.MaxSize = new Size(24, 28);
            layoutControlItem21.MinSize = new Size(24, 28);
            layoutControlItem21.Name = "layoutControlItem21";
            layoutControlItem21.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            layoutControlItem21.Size = new Size(24, 28);
            layoutControlItem21.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem21.TextAlignMode = TextAlignModeItem.CustomSize;
            layoutControlItem21.TextSize = new Size(0, 0);
            layoutControlItem21.TextToControlDistance = 0;
            layoutControlItem21.TextVisible = false;
            // 
            // emptySpaceItem9
            // 
            emptySpaceItem9.AllowHotTrack = false;
            emptySpaceItem9.CustomizationFormText = "emptySpaceItem9";
            emptySpaceItem9.Location = new Point(0, 316);
            emptySpaceItem9.Name = "emptySpaceItem9";
            emptySpaceItem9.Size = new Size(32, 28);
            emptySpaceItem9.TextSize = new Size(0, 0);
            // 
            // layoutControlItem13
            // 
            layoutControlItem13.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem13.AppearanceItemCaption.TextOptions.HAlignment = HorzAlignment.Far;
            layoutControlItem13.Control = txt_Telefono3;
            layoutControlItem13.CustomizationFormText = "layoutControlItem13";
            layoutControlItem13.Location = new Point(373, 249);
            layoutControlItem13.Name = "layoutControlItem13";
            layoutControlItem13.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            layoutControlItem13.Size = new Size(300, 28);
            layoutControlItem13.Text = "Teléfono 3";
            layoutControlItem13.TextSize = new Size(88, 13);
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem12.AppearanceItemCaption.TextOptions.HAlignment = HorzAlignment.Far;
            layoutControlItem12.Control = txt_Telefono2;
            layoutControlItem12.CustomizationFormText = "layoutControlItem12";
            layoutControlItem12.Location = new Point(373, 221);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            layoutControlItem12.Size = new Size(300, 28);
            layoutControlItem12.Text = "Teléfono 2";
            layoutControlItem12.TextSize = new Size(88, 13);
            // 
            // layoutControlItem14
            // 
            layoutControlItem14.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem14.AppearanceItemCaption.TextOptions.HAlignment = HorzAlignment.Far;
            layoutControlItem14.Control = txt_Telefono4;
            layoutControlItem14.CustomizationFormText = "layoutControlItem14";
            layoutControlItem14.Location = new Point(373, 277);
            layoutControlItem14.Name = "layoutControlItem14";
            layoutControlItem14.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            layoutControlItem14.Size = new Size(300, 28);
            layoutControlItem14.Text = "Teléfono 4";
            layoutControlItem14.TextSize = new Size(88, 13);
            // 
            // layoutControlItem19
            // 
            layoutControlItem19.Control = link_Agregar;
            layoutControlItem19.CustomizationFormText = "layoutControlItem19";
            layoutControlItem19.Location = new Point(373, 159);
            layoutControlItem19.MaxSize = new Size(54, 24);
            layoutControlItem19.MinSize = new Size(54, 24);
            layoutControlItem19.Name = "layoutControlItem19";
            layoutControlItem19.Size = new Size(54, 24);
            layoutControlItem19.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem19.TextSize = new Size(0, 0);
            layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            layoutControlItem20.Control = link_Eliminar;
            layoutControlItem20.CustomizationFormText = "layoutControlItem20";
            layoutControlItem20.Location = new Point(427, 159);
            layoutControlItem20.MaxSize = new Size(53, 24);
            layoutControlItem20.MinSize = new Size(53, 24);
            layoutControlItem20.Name = "layoutControlItem20";
            layoutControlItem20.Size = new Size(53, 24);
            layoutControlItem20.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem20.TextSize = new Size(0, 0);
            layoutControlItem20.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new Point(480, 159);
            emptySpaceItem2.MaxSize = new Size(193, 24);
            emptySpaceItem2.MinSize = new Size(193, 24);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new Size(193, 24);
            emptySpaceItem2.SizeConstraintsType = SizeConstraintsType.Custom;
            emptySpaceItem2.TextSize = new Size(0, 0);
            // 
            // openFileDialog_Logo
            // 
            openFileDialog_Logo.FileName = "openFileDialog1";
            // 
            // CtrlConsultorio
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "CtrlConsultorio";
            Size = new Size(804, 451);
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)pictureEdit1.Properties).EndInit();
            ((ISupportInitialize)txt_Email.Properties).EndInit();
            ((ISupportInitialize)txt_Website.Properties).EndInit();
            ((ISupportInitialize)memoEdit_Direccion.Properties).EndInit();
            ((ISupportInitialize)txt_RFC.Properties).EndInit();
            ((ISupportInitialize)memoEdit_Description.Properties).EndInit();
            ((ISupportInitialize)memoEdit_Notas.Properties).EndInit();
            ((ISupportInitialize)pictureEdit_Logo.Properties).EndInit();
            ((ISupportInitialize)txt_Telefono4.Properties).EndInit();
            ((ISupportInitialize)txt_Telefono3.Properties).EndInit();
            ((ISupportInitialize)txt_Telefono2.Properties).EndInit();
            ((ISupportInitialize)txt_Telefono1.Properties).EndInit();
            ((ISupportInitialize)txt_CodigoPostal.Properties).EndInit();
            ((ISupportInitialize)txt_Estado.Properties).EndInit();
            ((ISupportInitialize)txt_Ciudad.Properties).EndInit();
            ((ISupportInitialize)txt_Delegacion.Properties).EndInit();
            ((ISupportInitialize)txt_Colonia.Properties).EndInit();
            ((ISupportInitialize)txt_Nombre.Properties).EndInit();
            ((ISupportInitialize)txt_ConsultorioId.Properties).EndInit();
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)layoutControlItem6).EndInit();
            ((ISupportInitialize)layoutControlItem7).EndInit();
            ((ISupportInitialize)layoutControlItem8).EndInit();
            ((ISupportInitialize)layoutControlItem9).EndInit();
            ((ISupportInitialize)layoutControlItem10).EndInit();
            ((ISupportInitialize)layoutControlItem16).EndInit();
            ((ISupportInitialize)emptySpaceItem1).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ((ISupportInitialize)layoutControlItem17).EndInit();
            ((ISupportInitialize)layoutControlItem4).EndInit();
            ((ISupportInitialize)layoutControlItem15).EndInit();
            ((ISupportInitialize)emptySpaceItem3).EndInit();
            ((ISupportInitialize)emptySpaceItem4).EndInit();
            ((ISupportInitialize)layoutControlItem11).EndInit();
            ((ISupportInitialize)emptySpaceItem5).EndInit();
            ((ISupportInitialize)emptySpaceItem6).EndInit();
            ((ISupportInitialize)layoutControlItem5).EndInit();
            ((ISupportInitialize)layoutControlItem18).EndInit();
            ((ISupportInitialize)layoutControlItem21).EndInit();
            ((ISupportInitialize)emptySpaceItem9).EndInit();
            ((ISupportInitialize)layoutControlItem13).EndInit();
            ((ISupportInitialize)layoutControlItem12).EndInit();
            ((ISupportInitialize)layoutControlItem14).EndInit();
            ((ISupportInitialize)layoutControlItem19).EndInit();
            ((ISupportInitialize)layoutControlItem20).EndInit();
            ((ISupportInitialize)emptySpaceItem2).EndInit();
            ((ISupportInitialize)vp_Consultorio).EndInit();
            ResumeLayout(false);
        }
    }
}
