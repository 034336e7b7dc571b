/*
 * Modal window that takes a patient's photo from a camera. CtrlPacientes shows it with ShowDialog
 * and then reads Picture: a captured image, or null when nothing was captured (the caller then
 * keeps the current photo). The program ships no camera capture library, so the window finds no
 * capture device: it says so, keeps the capture button disabled and leaves Picture null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CV.Interface.Services;
using DevExpress.XtraEditors;

namespace CV.Interface
{
    public partial class FrmCameraControlTool : XtraForm
    {
        /// <summary>
        /// The captured image; null until a capture is accepted.
        /// </summary>
        public Image Picture { get; private set; }

        public FrmCameraControlTool()
        {
            InitializeComponent();
            BrandUi();
            LoadDevices();
        }

        private void BrandUi()
        {
            Icon = BrandingService.Icon;
        }

        /// <summary>
        /// No capture device can be opened, so the preview shows the reason and capturing stays
        /// off.
        /// </summary>
        private void LoadDevices()
        {
            Picture = null;
            comboBoxEdit_Dispositivos.Properties.Items.Clear();
            comboBoxEdit_Dispositivos.Enabled = false;
            btn_Capturar.Enabled = false;
            label_Estado.Text = "No se encontró ninguna cámara conectada al equipo.";
        }

        private void BtnCapturarClick(object sender, EventArgs e)
        {
            if (pictureEdit_Preview.Image == null) return;

            Picture = new Bitmap(pictureEdit_Preview.Image);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BtnCancelarClick(object sender, EventArgs e)
        {
            Picture = null;
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
