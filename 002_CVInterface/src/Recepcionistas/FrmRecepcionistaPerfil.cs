/*
 * Lets the receptionist view and edit their own profile through an embedded profile control, with
 * Guardar saving and Cerrar closing. MiPerfilSave is the single save path, shared by the button
 * and by the closing prompt, and it reports each outcome in a message box. On close, unsaved
 * changes flagged by the control trigger a Yes/No/Cancel prompt that can save, discard or keep the
 * form open.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CV.Core.Entities;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using CV.Interface.Controls.Recepcionista;
using CV.Interface.Services;

#endregion

namespace CV.Interface.Recepcionistas
{
    public class FrmRecepcionistaPerfil : XtraForm
    {
        #region Controles

        private Usuario _usuario;
        /// <summary>
        /// Null when the user is not a Recepcionista; it is still passed to the profile control.
        /// </summary>
        private Recepcionista _recepcionista;
        private IContainer components;
        private CtrlRecepcionistaPerfil ctrl_Recepcionista_Perfil1;
        private GroupControl gc_Acciones;
        private SimpleButton btn_Guardar;
        private SimpleButton simpleButton1;

        #endregion

        #region Init

        public FrmRecepcionistaPerfil(Usuario usuario)
        {
            InitializeComponent();
            BrandUi();
            LoadForm(usuario);
        }

        #endregion
        
        #region Inicializar Datos

        private void LoadForm(Usuario usuario)
        {
            SetUser(usuario);
            // The user must be non-null: its name is read here, outside the try block.
            Text = string.Format("Mi Perfil - {0}", _usuario.NombreDeUsuario);
            try
            {
                ctrl_Recepcionista_Perfil1.CtrlRecepcionistaPerfilInit(_recepcionista);
            }
            catch (Exception ex)
            {
                // A load failure is only reported; the constructor continues and the form still
                // opens.
                MessageBox.Show(string.Format("Un error se ha producido al cargar el perfil del usuario {0}\n" +
                                              "\n{1}", _usuario.NombreDeUsuario, ex.Message), @"Mensaje del Sistema",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SetUser(Usuario usuario)
        {
            _usuario = usuario;
            _recepcionista = usuario as Recepcionista;
            
        }

        #endregion

        private void BtnGuardarClick(object sender, EventArgs e)
        {
            MiPerfilSave();
        }

        /// <summary>
        /// Returns true only when the control reports a successful save without throwing; a false
        /// result or an exception both return false after a message.
        /// </summary>
        private bool MiPerfilSave()
        {
            bool result;
            try
            {
                result = ctrl_Recepcionista_Perfil1.RecepcionistaSave();
                if (result)
                {
                    MessageBox.Show("Los cambios han sido guardados exitosamente.", @"Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                     MessageBox.Show("Los cambios no fueron guardados.", "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);                }
            }
            catch (Exception ex)
            {
                result = false;
                MessageBox.Show(string.Format("Un error se ha producido al guardar el perfil..\n" +
                                              "\n{0}", ex.Message), @"Mensaje del Sistema", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            return result;
        }

        #region Branding

        private void BrandUi()
        {
            Icon = BrandingService.Icon;
        }

        #endregion
        
        #region Eventos

        private void FrmRecepcionistaPerfilFormClosing(object sender, FormClosingEventArgs e)
        {
            var ask = false;

            #region Probando Ask on closing
             // The prompt appears only when the profile control flags modified data.
             if (ctrl_Recepcionista_Perfil1.GlobalModifiedData)
            {
                ask = true;
            }
            #endregion

            if (!ask) return;

            DialogResult asq = MessageBox.Show("Desea guardar las modificaciones realizadas antes de cerrar la ventana?", "Mensaje del Sistema",
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            switch (asq)
            {
                case DialogResult.Yes:
                    // The current close is cancelled first, so a failed save keeps the form open
                    // with the user's edits.
                    e.Cancel = true;
                    if (MiPerfilSave())
                    {
                        // Close raises FormClosing again, so this handler reruns and prompts once
                        // more if GlobalModifiedData is still set.
                        Close();
                    }
                    break;
                // Cancel keeps the form open; No falls through with e.Cancel unchanged, so the
                // form closes without saving.
                case DialogResult.Cancel:
                    e.Cancel = true;
                    break;
            }
        }

        /// <summary>
        /// Goes through FormClosing, so unsaved changes still trigger the prompt.
        /// </summary>
        private void BtnCerrarClick(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FrmRecepcionistaPerfil));
            this.gc_Acciones = new GroupControl();
            this.simpleButton1 = new SimpleButton();
            this.btn_Guardar = new SimpleButton();
            this.ctrl_Recepcionista_Perfil1 = new CtrlRecepcionistaPerfil();
            ((ISupportInitialize)(this.gc_Acciones)).BeginInit();
            this.gc_Acciones.SuspendLayout();
            this.SuspendLayout();
            // 
            // gc_Acciones
            // 
            this.gc_Acciones.Appearance.BackColor = Color.Transparent;
            this.gc_Acciones.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.gc_Acciones.Appearance.Options.UseBackColor = true;
            this.gc_Acciones.Appearance.Options.UseFont = true;
            this.gc_Acciones.AppearanceCaption.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.gc_Acciones.AppearanceCaption.Options.UseFont = true;
            this.gc_Acciones.AppearanceCaption.Options.UseTextOptions = true;
            this.gc_Acciones.AppearanceCaption.TextOptions.HAlignment = HorzAlignment.Center;
            this.gc_Acciones.Controls.Add(this.simpleButton1);
            this.gc_Acciones.Controls.Add(this.btn_Guardar);
            this.gc_Acciones.Dock = DockStyle.Right;
            this.gc_Acciones.Location = new Point(840, 0);
            this.gc_Acciones.Name = "gc_Acciones";
            this.gc_Acciones.Size = new Size(113, 484);
            this.gc_Acciones.TabIndex = 1;
            this.gc_Acciones.Text = "ACCIONES";
            // 
            // simpleButton1
            // 
            this.simpleButton1.CausesValidation = false;
            this.simpleButton1.Image = global::CV.Interface.Properties.Resources.Cancel_24x24;
            this.simpleButton1.Location = new Point(5, 73);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new Size(105, 45);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = "Cerrar";
            this.simpleButton1.Click += new EventHandler(this.BtnCerrarClick);
            // 
            // btn_Guardar
            // 
            this.btn_Guardar.Image = global::CV.Interface.Properties.Resources.Save_24x24;
            this.btn_Guardar.Location = new Point(5, 23);
            this.btn_Guardar.Name = "btn_Guardar";
            this.btn_Guardar.Size = new Size(105, 45);
            this.btn_Guardar.TabIndex = 0;
            this.btn_Guardar.Text = "Guardar";
            this.btn_Guardar.Click += new EventHandler(this.BtnGuardarClick);
            // 
            // ctrl_Recepcionista_Perfil1
            // 
            this.ctrl_Recepcionista_Perfil1.Location = new Point(0, 0);
            this.ctrl_Recepcionista_Perfil1.LookAndFeel.SkinName = "Black";
            this.ctrl_Recepcionista_Perfil1.Name = "ctrl_Recepcionista_Perfil1";
            this.ctrl_Recepcionista_Perfil1.Size = new Size(816, 484);
            this.ctrl_Recepcionista_Perfil1.TabIndex = 0;
            // 
            // FrmRecepcionistaPerfil
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new Size(953, 484);
            this.Controls.Add(this.gc_Acciones);
            this.Controls.Add(this.ctrl_Recepcionista_Perfil1);
            this.LookAndFeel.SkinName = "Black";
            this.Name = "FrmRecepcionistaPerfil";
            this.Text = "Mi Perfil";
            this.FormClosing += new FormClosingEventHandler(this.FrmRecepcionistaPerfilFormClosing);
            ((ISupportInitialize)(this.gc_Acciones)).EndInit();
            this.gc_Acciones.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
