/*
 * Shows one consultorio's data in an embedded control, with a ribbon offering save and close. The
 * constructor sets the window icon and loads the record by id into the control; the ribbon buttons
 * route to the control's Save and to the form's Close. On closing, if the control reports unsaved
 * changes, the user is asked whether to save first. Load and save failures are shown in message
 * boxes rather than passed on to the caller.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using CV.Interface.Services;

namespace CV.Interface.Consultorios
{
    public partial class FrmConsultorio : XtraForm
    {

        #region ATRIBUTOS

        /// <summary>
        /// Id passed to the constructor, kept for the life of the form.
        /// </summary>
        private int _consultorioId;        

        #endregion

        #region CONSTRUCTORES 

        public FrmConsultorio(int consultorioId)
        {
            InitializeComponent();
            BrandUi();
            LoadForm(consultorioId);
        }

        #endregion
        
        #region METODOS

        /// <summary>
        /// Exceptions while loading are caught and shown, so the form is still constructed and
        /// opens even when the data could not be loaded.
        /// </summary>
        private void LoadForm(int consultorioId)
        {

            try
            {

                _consultorioId = consultorioId;

                //Carga datos del consultorio en pantalla.
                ctrlConsultorio.LoadControl(_consultorioId);

            }
            catch (Exception ex)
            {

                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                const MessageBoxIcon icon = MessageBoxIcon.Error;
                
                var message = string.Format("Ocurrió un error al cargar el modulo \"Consultorio\".\n\n{0}", ex.Message);
                XtraMessageBox.Show(message, "Mensaje del Sistema", buttons, icon);

            }

        }

        private void Save()
        {

            //Guarda los datos del consultorio.
            try
            {

                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                const MessageBoxIcon icon = MessageBoxIcon.Information;

                // The success message below appears only if this call returns without throwing;
                // otherwise the error message is shown instead.
                ctrlConsultorio.Save();
                XtraMessageBox.Show("Los cambios fueron guardados exitosamente.", "Mensaje del Sistema", buttons, icon);

            }
            catch (Exception ex)
            {

                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                const MessageBoxIcon icon = MessageBoxIcon.Error;

                var message = string.Format("Un error se ha producido al guardar la información del consultorio médico.\n\n{0}", ex.Message);
                XtraMessageBox.Show(message, "Mensaje del Sistema", buttons, icon);

            }

        }

        private void BrandUi()
        {
            Icon = BrandingService.Icon;
        }

        #endregion 

        #region EVENTOS

        private void BarButtonItemCloseItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }       

        private void BarButtonItemSaveItemClick(object sender, ItemClickEventArgs e)
        {
            Save();
        }

        private void FrmConsultorioFormClosing(object sender, FormClosingEventArgs e)
        {

            // When the control reports no modified data, the prompt is skipped and the form closes
            // normally.
            var existeCambios = ctrlConsultorio.GlobalModifiedData;

            if (!existeCambios)
                return;

            var message = string.Format("¿Desea guardar las modificaciones realizadas antes de cerrar la ventana?");

            const MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel;
            const MessageBoxIcon icon = MessageBoxIcon.Question;

            var result = XtraMessageBox.Show(message, "Mensaje del Sistema", buttons, icon);

            // No is not handled, so e.Cancel stays false and the form closes without saving.
            switch (result)
            {

                case DialogResult.Cancel:

                    e.Cancel = true;
                    break;

                case DialogResult.Yes:

                    // Cancels the current close, then saves and calls Close again; a failed save
                    // shows its error message before that Close runs.
                    e.Cancel = true;
                    Save();
                    Close();
                    break;

            }

        }

        #endregion

    }
}
