/*
 * Shows a searchable grid of the users who can see a given patient. These are the users granted
 * access to the patient's doctor, plus the doctor's id when it differs from the current user's.
 * The constructor stores the patient and then runs LoadForm, which sets the user, fills the grid
 * and counts rows. The order matters because LoadData reads both the user and the patient fields.
 * The focused row's Id is kept in SelectedRecordId, and typing in the search box filters the grid
 * by user name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CV.Interface.Controls.Shared;
using CV.Interface.Properties;
using CV.Interface.Services;
using CV.Services;
using CV.Core.Entities;
namespace CV.Interface.Users
{
    public class FrmBuscarUser : FrmSharedBuscar
    {
        private Usuario _usuario;
        
        private Paciente _paciente;
        
        public FrmBuscarUser(Usuario usuario, Paciente paciente)
        {
            InitializeComponent();

            BrandUi();

            _paciente = paciente;

            LoadForm(usuario);
        }

        public override sealed void LoadForm(Usuario usuario)
        {
            SetUser(usuario);

            LoadData();

            LoadFoto();

            LoadDefauts();
        }

        public override void SetUser(Usuario usuario)
        {
            _usuario = usuario;
        }
        
        public override void LoadData()
        {
            var medicoId = _paciente.MedicoId;

            var pacienteAccesoService = new PacienteAccesoService();

            var accesoList = pacienteAccesoService.Get();

            // Holds the user ids granted access to this patient's doctor. Duplicates do no harm
            // because the list is only used through Contains.
            var userWithAccessArrayId =
                accesoList.Where(x => x.MedicoId == medicoId)
                          .Select(x => x.UsuarioId)
                          .ToList();
            
            var medicoService = new MedicoService();

            var medico = medicoService.Get(_paciente.MedicoId);
            
            // The doctor's id is added only when the current user has a different id. A doctor
            // viewing their own patient is therefore listed only if they also appear in the access
            // list.
            if (_usuario.Id != medico.Id)
            {
                userWithAccessArrayId.Add(medico.Id);
            }
            
            var usuarioService = new UsuarioService();

            var usuariosConAcceso = usuarioService.Get()
                .Where(x => userWithAccessArrayId.Contains(x.Id))
                .ToList();

            var dataSet = usuarioService.ToDataSet(usuariosConAcceso);
            
            gridControl_Buscar.DataSource = dataSet;
            gridControl_Buscar.DataMember = "TABLE";

            // These columns are removed from the bound table, so those fields are not displayed in
            // the grid.
            dataSet.Tables["TABLE"].Columns.Remove("Status");
            dataSet.Tables["TABLE"].Columns.Remove("Contrasena");
            dataSet.Tables["TABLE"].Columns.Remove("PasswordHash");
            dataSet.Tables["TABLE"].Columns.Remove("PasswordSalt");
            dataSet.Tables["TABLE"].Columns.Remove("FechaDeCreacion");
            dataSet.Tables["TABLE"].Columns.Remove("UsuarioTipo");

            gridView_Buscar.Columns["NombreDeUsuario"].Caption = "Nombre";

            gridView_Buscar.Columns["UsuarioTipo"].Caption = "";

            gridView_Buscar.Columns["IsDeleted"].Visible = false;
            gridView_Buscar.Columns["Status"].Visible = false;
            gridView_Buscar.Columns["PasswordHash"].Visible = false;
            gridView_Buscar.Columns["PasswordSalt"].Visible = false;
            gridView_Buscar.Columns["FechaDeCreacion"].Visible = false;
            gridView_Buscar.Columns["Contrasena"].Visible = false;
            gridView_Buscar.Columns["UsuarioTipo"].Visible = false;
            gridView_Buscar.Columns["Id"].Visible = false;

            gridView_Buscar.BestFitColumns();
            
            // Sets SelectedRecordId from whichever row has focus after loading.
            SelectRecord();
        }

        public override void SelectRecord()
        {
            var row = gridView_Buscar.GetDataRow(gridView_Buscar.FocusedRowHandle);

            // With no focused row, as in an empty list, the selection becomes 0.
            SelectedRecordId = row != null ? Convert.ToInt32(row["Id"]) : 0;
        }

        public override void LoadFoto()
        {
        }

        private void LoadDefauts()
        {
            // Both labels start at the full row count; the visible count changes later as the
            // search filter applies.
            NumberOfTotalRecords = gridView_Buscar.RowCount;

            lbl_NoOfTotalRec.Text = NumberOfTotalRecords.ToString();
            lbl_NoOfVisibleRec.Text = NumberOfTotalRecords.ToString();
        }

        private void GridViewBuscarFocusedRowChanged(object sender, EventArgs e)
        {
            SelectRecord();
        }

        private void BrandUi()
        {
            Icon = BrandingService.Icon;
        }

        public override void TxtBuscarEditValueChanged(object sender, EventArgs e)
        {
            var buscarText = txt_Buscar.Text;
            // Single quotes are doubled so a name with an apostrophe stays inside the LIKE string.
            // For example, O'Neil becomes '%O''Neil%'.
            var filtro = " [NombreDeUsuario] LIKE '%" + buscarText.Replace("'", "''") + "%'";

            if (buscarText != "")
            {
                gridView_Buscar.ActiveFilterString = filtro;
                SelectRecord();
            }
            else
            {
                gridView_Buscar.ActiveFilter.Clear();
            }

            // RowCount now counts only the rows that pass the current filter.
            lbl_NoOfVisibleRec.Text = gridView_Buscar.RowCount.ToString();
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private IContainer components;

        /// <summary>
        /// Designer layout: sets label captions and colors, hides the picture, and fixes the form
        /// size with no maximize or minimize button.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)(pictureEdit_Buscar.Properties)).BeginInit();
            ((ISupportInitialize)(txt_Buscar.Properties)).BeginInit();
            base.SuspendLayout();
            this.lbl_Buscar.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.lbl_Buscar.Appearance.Options.UseFont = true;
            this.btn_Aceptar.ImageOptions.Image = Resources.dialog_ok_icon_16;
            base.btn_Aceptar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lbl_NoOfTotalRecords.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lbl_NoOfTotalRecords.Appearance.Options.UseForeColor = true;
            this.lbl_NoOfVisibleRec.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lbl_NoOfVisibleRec.Appearance.Options.UseForeColor = true;
            this.lbl_NoOfVisibleRecords.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lbl_NoOfVisibleRecords.Appearance.Options.UseForeColor = true;
            this.lbl_NoOfVisibleRecords.Size = new System.Drawing.Size(107, 13);
            this.lbl_NoOfVisibleRecords.Text = "Médicos en el sistema:";
            this.lbl_NoOfTotalRec.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lbl_NoOfTotalRec.Appearance.Options.UseForeColor = true;
            this.pictureEdit_Buscar.EditValue = global::CV.Interface.Properties.Resources.Group_Doctors1;
            this.pictureEdit_Buscar.Visible = false;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(584, 437);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmBuscarUser";
            this.Text = " Buscar Usuario";
            ((ISupportInitialize)(pictureEdit_Buscar.Properties)).EndInit();
            ((ISupportInitialize)(txt_Buscar.Properties)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
