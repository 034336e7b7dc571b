/*
 * Shows the profile of one assistant (Recepcionista) to the signed-in doctor and lets the doctor
 * save or delete it, with the embedded profile control doing the display and saving. The
 * constructor loads the record by id through RecepcionistaService and hands the doctor, the record
 * and the isNew flag to that control. If loading fails, an error is shown and the form closes.
 * MiPerfilSave serves both the Save button and the closing prompt, which appears only when the
 * control reports unsaved changes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Data.DataProvider;
using CV.Interface.Properties;
using CV.Interface.Recepcionistas;
using CV.Interface.Services;
using CV.Services;
using DevExpress.XtraEditors;

namespace CV.Interface.Medicos
{
    public partial class FrmMedicoRecepcionistaPerfil : XtraForm
    {
        /// <summary>
        /// Null when the user passed to the constructor is not a Medico.
        /// </summary>
        private Medico _medico;
        private Recepcionista _recepcionista;

        public FrmMedicoRecepcionistaPerfil(Usuario usuario, int recepcionistaId, bool isNew)
        {
            InitializeComponent();
            BrandUi();

            try
            {
                LoadForm(usuario, recepcionistaId, isNew);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(string.Format("Un error se ha producido al cargar el módulo 'Asistentes'.\n\n{0}", ex.Message), Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Close is put off until the Load event, so the form closes as soon as it is shown
                // rather than from inside the constructor.
                Load += (s, args) => Close();
            }
        }

        private void LoadForm(Usuario usuario, int recepcionistaId, bool isNew)
        {
            SetUser(usuario);
            _recepcionista = new Recepcionista();
            var recepcionistaServices = new RecepcionistaService();
            //Get Recepcionista
            _recepcionista = recepcionistaServices.Get(recepcionistaId);
            // Runs after both fields are set, because the control receives the doctor and the
            // assistant loaded just above.
            ctrl_Recepcionista_Perfil_Medico1.CtrlRecepcionistaPerfilMedicoInit(_medico, _recepcionista, isNew);
            Text = string.Format("Asistente - {0}", _recepcionista.Nombre);
        }


        private void SetUser(Usuario usuario)
        {
            _medico = usuario as Medico;
        }

        /// <summary>
        /// Returns true only when the control reports a successful save. Any exception is shown to
        /// the user and turned into false, so callers get a result instead of an exception.
        /// </summary>
        private bool MiPerfilSave()
        {
            var result = false;
            try
            {
                result = ctrl_Recepcionista_Perfil_Medico1.RecepcionistaSave();
                if (result)
                {
                    XtraMessageBox.Show("Los cambios fueron guardados exitosamente.", Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    XtraMessageBox.Show("Los cambios no fueron guardados.", Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                result = false;
                XtraMessageBox.Show(string.Format("Un error se ha producido al guardar el perfil del Asistente.\n\n{0}", ex.Message), Resources.MensajeDelSistema, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }

        private void FrmMedicoRecepcionistaPerfilFormClosing(object sender, FormClosingEventArgs e)
        {
            var openPopUp = false;
            if (ctrl_Recepcionista_Perfil_Medico1.GlobalModifiedData)
            {
                openPopUp = true;
            }

            if (!openPopUp) return;

            var mensaje = Resources.DeseaGuardarCambios;
            
            // Cancel keeps the form open and No lets it close without saving. Yes saves first.
            var result = XtraMessageBox.Show(mensaje, Resources.MensajeDelSistema, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            if (result != DialogResult.Yes) return;
            // The close is cancelled before saving. If the save succeeds, Close runs again and
            // re-enters this handler, which prompts again unless the control no longer reports
            // modified data. If the save fails, the form stays open.
            e.Cancel = true;
            if (MiPerfilSave())
            {
                Close();
            }
        }


        private void BrandUi()
        {
            Icon = BrandingService.Icon;
        }

        private void barButtonItem_Save_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MiPerfilSave();
        }

        private void barButtonItem_DeleteAsistente_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var vaID = false;

            var recepcionistaServices = new RecepcionistaService();
            DataSet ds = recepcionistaServices.GetMedicoLista(_recepcionista.RecepcionistaId);
            // The assistant is deleted here only when exactly one doctor is linked and it is the
            // current one. For example, rows for doctors 5 and 7 with current doctor 5 go to the
            // else branch.
            if (ds.Tables["TABLE"].Rows.Count == 1)
            {
                if (Convert.ToInt32(ds.Tables["TABLE"].Rows[0]["MEDICOID"]) == _medico.MedicoId)
                {
                    vaID = true;
                }
            }
            if (vaID)
            {
                string mensaje = "¿Esta seguro que desea eliminar al usuario \"" + _recepcionista.NombreDeUsuario + "\"?";
                DialogResult result = XtraMessageBox.Show(mensaje, Resources.MensajeDelSistema, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    recepcionistaServices.Remove(_recepcionista);
                    Close();
                }
            }
            else
            {
                // In every other case the linked-doctor rows are passed to a separate dialog, and
                // this form stays open after it closes.
                using (var frmRecepcionistaEliminar = new FrmRecepcionistaEliminar(_recepcionista, ds))
                {
                    frmRecepcionistaEliminar.ShowDialog();
                }
            }

        }

        private void barButtonItem_Close_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }
    }
}
