/*
 * Lists the doctors assigned to the given receptionist in a searchable grid and keeps the focused
 * doctor's id in SelectedRecordId. The constructor runs LoadForm, which stores the receptionist,
 * fetches and trims the doctor table, binds it, and only then counts rows, so each step relies on
 * the one before. Typing in the search box filters the grid by id or name and refreshes the
 * visible count, and moving focus re-reads the selected id.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using CV.Services;
using CV.Core.Entities;
using CV.Interface.Controls.Shared;
using CV.Interface.Services;

#endregion

namespace CV.Interface.Recepcionistas
{
    public class FrmBuscarRecepcionistaMedico : FrmSharedBuscar
    {
        #region Atributos

        /// <summary>
        /// Set by SetUser; LoadData needs it non-null to fetch the doctor list.
        /// </summary>
        private Recepcionista _recepcionista;

        #endregion

        #region Controles

        private IContainer components;

        #endregion

        #region Inicializar

        public FrmBuscarRecepcionistaMedico(Usuario usuario)
        {
            InitializeComponent();
            BrandUi();
            LoadForm(usuario);

        }

        #endregion

        #region Inicializar Datos

        /// <summary>
        /// SetUser must run before LoadData, and LoadDefauts after it, because the counts are read
        /// from the bound grid.
        /// </summary>
        public sealed override void LoadForm(Usuario usuario)
        {
            SetUser(usuario);
            LoadData();
            LoadFoto();
            LoadDefauts();
        }

        public override void SetUser(Usuario usuario)
        {
            // The as cast yields null when the user is not a Recepcionista, so callers must pass a
            // receptionist for LoadData to work.
            _recepcionista = usuario as Recepcionista;
        }

        public override void LoadData()
        {
            var srv = new RecepcionistaService();
            // The result must hold a table named TABLE with every column removed below, since
            // Columns.Remove throws ArgumentException for a missing name.
            DataSet dtsM = srv.GetMedicoLista(_recepcionista.RecepcionistaId);
            dtsM.Tables["TABLE"].Columns.Remove("MEDICONO");
            dtsM.Tables["TABLE"].Columns.Remove("USUARIOID");
            dtsM.Tables["TABLE"].Columns.Remove("DIRECCION");
            dtsM.Tables["TABLE"].Columns.Remove("CIUDAD");
            dtsM.Tables["TABLE"].Columns.Remove("COLONIA");
            dtsM.Tables["TABLE"].Columns.Remove("DELEGACION");
            dtsM.Tables["TABLE"].Columns.Remove("ESTADO");
            dtsM.Tables["TABLE"].Columns.Remove("CODIGOPOSTAL");
            dtsM.Tables["TABLE"].Columns.Remove("TELEFONOOFICINA");
            dtsM.Tables["TABLE"].Columns.Remove("TELEFONOMOVIL");
            dtsM.Tables["TABLE"].Columns.Remove("TELEFONOEXTRA");
            dtsM.Tables["TABLE"].Columns.Remove("FOTOGRAFIA");
            dtsM.Tables["TABLE"].Columns.Remove("EXTRA1");
            dtsM.Tables["TABLE"].Columns.Remove("EXTRA2");
            dtsM.Tables["TABLE"].Columns.Remove("EXTRA3");
            dtsM.Tables["TABLE"].Columns.Remove("NOTAS");
            dtsM.Tables["TABLE"].Columns.Remove("CONSULTORIOID");
            dtsM.Tables["TABLE"].Columns.Remove("FECHADECREACION");
            dtsM.Tables["TABLE"].Columns.Remove("ESPECIALIDAD");
            dtsM.Tables["TABLE"].Columns.Remove("CEDULAPROFESIONAL");
            dtsM.Tables["TABLE"].Columns.Remove("CV3_MEDICOID");
            gridControl_Buscar.DataSource = dtsM;
            gridControl_Buscar.DataMember = "TABLE";

            gridView_Buscar.Columns["NOMBRE"].Caption = "NOMBRE";
            gridView_Buscar.Columns["NOMBRE"].Width = 50;
            gridView_Buscar.Columns["APELLIDO"].Caption = "APELLIDO PATERNO";
            gridView_Buscar.Columns["APELLIDO"].Width = 65;
            gridView_Buscar.Columns["SEGUNDOAPELLIDO"].Caption = "APELLIDO MATERNO";
            gridView_Buscar.Columns["SEGUNDOAPELLIDO"].Width = 65;
            gridView_Buscar.Columns["TELEFONODOMICILIO"].Caption = "TELEFONO";
            gridView_Buscar.Columns["TELEFONODOMICILIO"].Width = 45;
            // MEDICOID stays in the data although hidden, because SelectRecord reads the id from
            // the row.
            gridView_Buscar.Columns["MEDICOID"].Visible = false;
            gridView_Buscar.Columns["SEGUNDONOMBRE"].Visible = false;
            gridView_Buscar.Columns["EMAIL"].Visible = false;
            gridView_Buscar.Columns["ISDELETED"].Visible = false;
            // Sets SelectedRecordId from the initially focused row before the user touches the
            // grid.
            SelectRecord();

            }

        public override void SelectRecord()
        {
            DataRow dr = gridView_Buscar.GetDataRow(gridView_Buscar.FocusedRowHandle);
            // With no focused row, for instance an empty list, GetDataRow gives null and the id
            // falls back to 0, which therefore means no selection.
            SelectedRecordId = dr != null ? Convert.ToInt32(dr["MEDICOID"]) : 0;
        }

        public override void LoadFoto()
        {
        }

        private void LoadDefauts()
        {
            // No filter is active yet, so total and visible counts both equal the full row count.
            NumberOfTotalRecords = gridView_Buscar.RowCount;
            lbl_NoOfTotalRec.Text = NumberOfTotalRecords.ToString();
            lbl_NoOfVisibleRec.Text = NumberOfTotalRecords.ToString();
        }

        #endregion

        #region Eventos

        private void GridViewBuscarFocusedRowChanged(object sender, EventArgs e)
        {
            SelectRecord();
        }

        #endregion
        
        #region Branding

        private void BrandUi()
        {
            Icon = BrandingService.Icon;
        }

        #endregion

        public override void TxtBuscarEditValueChanged(object sender, EventArgs e)
        {
            string texto = txt_Buscar.Text;
            // Doubling single quotes keeps the text valid inside the quoted filter literals;
            // O'Neil becomes O''Neil.
            string valor = (texto ?? string.Empty).Replace("'", "''");
            // A row matches when the text equals the id or occurs anywhere in the first name or
            // either surname; searching ana keeps rows whose NOMBRE, APELLIDO or SEGUNDOAPELLIDO
            // contains ana.
            string filtro = "[MEDICOID] = '" + valor + "'";
            filtro = filtro + " OR [NOMBRE] LIKE '%" + valor + "%'";
            filtro = filtro + " OR [APELLIDO] LIKE '%" + valor + "%'";
            filtro = filtro + " OR [SEGUNDOAPELLIDO] LIKE '%" + valor + "%'";

            if (texto != "")
            {

                gridView_Buscar.ActiveFilterString = filtro;
                SelectRecord();
            }
            else
            {
                gridView_Buscar.ActiveFilter.Clear();
            }
            // RowCount reflects the active filter, so this label shows how many rows remain
            // visible.
            lbl_NoOfVisibleRec.Text = gridView_Buscar.RowCount.ToString();
        }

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
            var resources = new ComponentResourceManager(typeof(FrmBuscarRecepcionistaMedico));
            ((ISupportInitialize)(this.pictureEdit_Buscar.Properties)).BeginInit();
            ((ISupportInitialize)(this.txt_Buscar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Buscar
            // 
            this.lbl_Buscar.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.lbl_Buscar.Appearance.Options.UseFont = true;
            // 
            // btn_Aceptar
            // 
            this.btn_Aceptar.Image = global::CV.Interface.Properties.Resources.dialog_ok_icon_16;
            // 
            // lbl_NoOfTotalRecords
            // 
            this.lbl_NoOfTotalRecords.Appearance.ForeColor = Color.DimGray;
            this.lbl_NoOfTotalRecords.Appearance.Options.UseForeColor = true;
            // 
            // lbl_NoOfVisibleRec
            // 
            this.lbl_NoOfVisibleRec.Appearance.ForeColor = Color.DimGray;
            this.lbl_NoOfVisibleRec.Appearance.Options.UseForeColor = true;
            // 
            // lbl_NoOfVisibleRecords
            // 
            this.lbl_NoOfVisibleRecords.Appearance.ForeColor = Color.DimGray;
            this.lbl_NoOfVisibleRecords.Appearance.Options.UseForeColor = true;
            this.lbl_NoOfVisibleRecords.Size = new Size(107, 13);
            this.lbl_NoOfVisibleRecords.Text = "Médicos en el sistema:";
            // 
            // lbl_NoOfTotalRec
            // 
            this.lbl_NoOfTotalRec.Appearance.ForeColor = Color.DimGray;
            this.lbl_NoOfTotalRec.Appearance.Options.UseForeColor = true;
            // 
            // pictureEdit_Buscar
            // 
            this.pictureEdit_Buscar.EditValue = global::CV.Interface.Properties.Resources.Group_Doctors1;
            this.pictureEdit_Buscar.Visible = false;
            // 
            // FrmBuscarRecepcionistaMedico
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(584, 437);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "Black";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBuscarRecepcionistaMedico";
            this.Text = " Buscar Médico";
            ((ISupportInitialize)(this.pictureEdit_Buscar.Properties)).EndInit();
            ((ISupportInitialize)(this.txt_Buscar.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
