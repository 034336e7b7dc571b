/*
 * Explains why a receptionist cannot be deleted: a read-only message plus a disabled list naming
 * the doctors the receptionist is still assigned to, built from the data set given to the
 * constructor. The only action is closing.
 */
#region Using Directives

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using CV.Interface.Services;

#endregion

namespace CV.Interface.Recepcionistas
{
    public class FrmRecepcionistaEliminar : XtraForm
    {
        #region Controles

        private IContainer components;
        private ListBoxControl listBoxControl_Medicos;
        private SimpleButton btn_Aceptar;
        private PanelControl panelControl1;
        private MemoEdit memoEdit_Instrucciones;

        #endregion

        #region Form Init

        public FrmRecepcionistaEliminar(CV.Core.Entities.Recepcionista recepcionista, DataSet dataSetMedicos)
        {
            InitializeComponent();
            BrandUi();
            LoadMedicos(dataSetMedicos);
        }

        #endregion

        #region Branding

        private void BrandUi()
        {
            Icon = BrandingService.Icon;
        }

        #endregion

        #region Inicializar Datos

        private void LoadMedicos(DataSet dataSetMedicos)
        {
            // Clearing the source first resets any earlier binding before the new table is
            // attached.
            listBoxControl_Medicos.DataSource = null;
            // The data set must hold a table named TABLE, with NOMBREAPELLIDOS shown and MEDICOID
            // as each item's value.
            listBoxControl_Medicos.DataSource = dataSetMedicos.Tables["TABLE"];
            listBoxControl_Medicos.DisplayMember = "NOMBREAPELLIDOS";
            listBoxControl_Medicos.ValueMember = "MEDICOID";
            // -1 leaves no doctor highlighted, since the list only informs and is disabled in the
            // designer.
            listBoxControl_Medicos.SelectedIndex = -1;
            listBoxControl_Medicos.Refresh();
        }

        #endregion

        #region Eventos

        private void BtnAceptarClick(object sender, System.EventArgs e)
        {

            // Closing only dismisses the form; nothing is changed here.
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
            var resources = new ComponentResourceManager(typeof(FrmRecepcionistaEliminar));
            this.listBoxControl_Medicos = new ListBoxControl();
            this.btn_Aceptar = new SimpleButton();
            this.panelControl1 = new PanelControl();
            this.memoEdit_Instrucciones = new MemoEdit();
            ((ISupportInitialize)(this.listBoxControl_Medicos)).BeginInit();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize)(this.memoEdit_Instrucciones.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // listBoxControl_Medicos
            // 
            this.listBoxControl_Medicos.Enabled = false;
            this.listBoxControl_Medicos.Location = new Point(9, 65);
            this.listBoxControl_Medicos.Name = "listBoxControl_Medicos";
            this.listBoxControl_Medicos.Size = new Size(359, 78);
            this.listBoxControl_Medicos.TabIndex = 0;
            // 
            // btn_Aceptar
            // 
            this.btn_Aceptar.ImageOptions.Image = ((Image)(resources.GetObject("btn_Aceptar.ImageOptions.Image")));
            this.btn_Aceptar.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this.btn_Aceptar.Location = new Point(139, 149);
            this.btn_Aceptar.Name = "btn_Aceptar";
            this.btn_Aceptar.Size = new Size(100, 30);
            this.btn_Aceptar.TabIndex = 1;
            this.btn_Aceptar.Text = "Cerrar";
            this.btn_Aceptar.Click += new System.EventHandler(this.BtnAceptarClick);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.memoEdit_Instrucciones);
            this.panelControl1.Controls.Add(this.listBoxControl_Medicos);
            this.panelControl1.Controls.Add(this.btn_Aceptar);
            this.panelControl1.Location = new Point(4, 4);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new Size(378, 185);
            this.panelControl1.TabIndex = 0;
            // 
            // memoEdit_Instrucciones
            // 
            this.memoEdit_Instrucciones.EditValue = "El usuario (asistente) está asociado con 1 ó más médicos y por lo tanto no puede ser eliminado. Para poder continuar, deberá primero desasignar a este asistente de los siguientes médicos.";
            this.memoEdit_Instrucciones.Location = new Point(7, 8);
            this.memoEdit_Instrucciones.Name = "memoEdit_Instrucciones";
            this.memoEdit_Instrucciones.Properties.Appearance.BackColor = Color.OldLace;
            this.memoEdit_Instrucciones.Properties.Appearance.ForeColor = Color.FromArgb(64, 0, 0);
            this.memoEdit_Instrucciones.Properties.Appearance.Options.UseBackColor = true;
            this.memoEdit_Instrucciones.Properties.Appearance.Options.UseForeColor = true;
            this.memoEdit_Instrucciones.Properties.ReadOnly = true;
            this.memoEdit_Instrucciones.Size = new Size(361, 51);
            this.memoEdit_Instrucciones.TabIndex = 4;
            // 
            // FrmRecepcionistaEliminar
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(386, 194);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRecepcionistaEliminar";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = " Eliminar Asistente";
            this.TopMost = true;
            ((ISupportInitialize)(this.listBoxControl_Medicos)).EndInit();
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.memoEdit_Instrucciones.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
