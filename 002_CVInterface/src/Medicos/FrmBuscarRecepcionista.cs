/*
 * Shows the receptionists of the doctor who opened the window in a grid, narrows the rows as the
 * user types, and tracks the focused row's ID as the selection. The constructor sets the icon and
 * then runs the load sequence. That sequence takes the doctor from the user, fetches and trims the
 * receptionist table, binds and labels the grid, and shows the row counts. Focus changes and
 * non-empty searches both call SelectRecord, so SelectedRecordId follows the focused row.
 */
using CV.Core.Entities;
using CV.Interface.Controls.Shared;
using CV.Interface.Services;
using CV.Services;
using CV.Services.Interfaces;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CV.Interface.Properties;

namespace CV.Interface.Medicos
{
    public class FrmBuscarRecepcionista : FrmSharedBuscar
    {
        /// <summary>
        /// Set by SetUser and read by LoadData, so SetUser must run before any data load.
        /// </summary>
        private Medico _medico;
        private IContainer components = null;

        public FrmBuscarRecepcionista(Usuario usuario)
        {
            InitializeComponent();
            BrandUi();
            LoadForm(usuario);
        }

        /// <summary>
        /// The order matters: LoadData needs _medico from SetUser, and LoadDefauts counts the grid
        /// rows that LoadData has just bound.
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
            // The as cast gives null instead of throwing when the user is not a Medico.
            _medico = usuario as Medico;
        }

        public override void LoadData()
        {
            IMedicoService service = new MedicoService();

            // The result is a DataSet whose table named TABLE is trimmed and bound below.
            var recepcionista = service.GetRecepcionistaLista(_medico.MedicoId);

            // Hide the Unnecessary Columns for the search query.
            recepcionista.Tables["TABLE"].Columns.Remove("RECEPCIONISTANO");
            // Columns removed from the DataTable before binding never reach the grid;
            // DataColumnCollection.Remove throws ArgumentException if a named column is absent.
            recepcionista.Tables["TABLE"].Columns.Remove("USUARIOID");
            recepcionista.Tables["TABLE"].Columns.Remove("DIRECCION");
            recepcionista.Tables["TABLE"].Columns.Remove("CIUDAD");
            recepcionista.Tables["TABLE"].Columns.Remove("COLONIA");
            recepcionista.Tables["TABLE"].Columns.Remove("DELEGACION");
            recepcionista.Tables["TABLE"].Columns.Remove("ESTADO");
            recepcionista.Tables["TABLE"].Columns.Remove("CODIGOPOSTAL");
            recepcionista.Tables["TABLE"].Columns.Remove("TELEFONOOFICINA");
            recepcionista.Tables["TABLE"].Columns.Remove("TELEFONOMOVIL");
            recepcionista.Tables["TABLE"].Columns.Remove("TELEFONOEXTRA");
            recepcionista.Tables["TABLE"].Columns.Remove("FOTOGRAFIA");
            recepcionista.Tables["TABLE"].Columns.Remove("EXTRA1");
            recepcionista.Tables["TABLE"].Columns.Remove("EXTRA2");
            recepcionista.Tables["TABLE"].Columns.Remove("EXTRA3");
            recepcionista.Tables["TABLE"].Columns.Remove("NOTAS");
            recepcionista.Tables["TABLE"].Columns.Remove("CONSULTORIOID");
            recepcionista.Tables["TABLE"].Columns.Remove("FECHADECREACION");

            gridControl_Buscar.DataSource = recepcionista;
            // DataMember picks the TABLE table inside the bound DataSet.
            gridControl_Buscar.DataMember = "TABLE";

            gridView_Buscar.Columns["NOMBRE"].Caption = @"NOMBRE";
            gridView_Buscar.Columns["NOMBRE"].Width = 65;
            gridView_Buscar.Columns["APELLIDO"].Caption = @"APELLIDO PATERNO";
            gridView_Buscar.Columns["APELLIDO"].Width = 65;
            gridView_Buscar.Columns["SEGUNDOAPELLIDO"].Caption = @"APELLIDO MATERNO";
            gridView_Buscar.Columns["SEGUNDOAPELLIDO"].Width = 65;
            gridView_Buscar.Columns["TELEFONODOMICILIO"].Caption = @"TELEFONO";
            gridView_Buscar.Columns["TELEFONODOMICILIO"].Width = 45;
            // These columns stay in the data but are hidden, so SelectRecord can still read
            // RECEPCIONISTAID and the filter can still match on it.
            gridView_Buscar.Columns["RECEPCIONISTAID"].Visible = false;
            gridView_Buscar.Columns["SEGUNDONOMBRE"].Visible = false;
            gridView_Buscar.Columns["EMAIL"].Visible = false;
            gridView_Buscar.Columns["ISDELETED"].Visible = false;

            // Takes the ID from the row focused right after binding.
            SelectRecord();
        }

        public override void SelectRecord()
        {
            // GetDataRow returns null when no data row is focused, for example on an empty list,
            // and the ID then falls back to 0.
            var dr = gridView_Buscar.GetDataRow(gridView_Buscar.FocusedRowHandle);
            if (dr != null)
                SelectedRecordId = Convert.ToInt32(dr["RECEPCIONISTAID"]);
            else
                SelectedRecordId = 0;
        }

        public override void LoadFoto()
        {
        }

        private void BrandUi()
        {
            Icon = BrandingService.Icon;
        }

        private void LoadDefauts()
        {
            // Counted before any filter is applied, so the total and visible labels start equal.
            NumberOfTotalRecords = gridView_Buscar.RowCount;
            lbl_NoOfTotalRec.Text = NumberOfTotalRecords.ToString();
            lbl_NoOfVisibleRec.Text = NumberOfTotalRecords.ToString();
        }

        private void GridViewBuscarFocusedRowChanged(object sender, EventArgs e)
        {
            SelectRecord();
        }

        public override void TxtBuscarEditValueChanged(object sender, EventArgs e)
        {
            var searchKey = txt_Buscar.Text;
            // Doubling single quotes keeps the text inside the filter's string literals: O'Neil
            // becomes O''Neil.
            var escapedKey = (searchKey ?? string.Empty).Replace("'", "''");
            // The ID is matched exactly, while the names below match substrings. Typing 12 matches
            // ID 12 and any name containing 12.
            var filterQuery = "[RECEPCIONISTAID] = '" + escapedKey + "'";

            filterQuery += " OR [NOMBRE] LIKE '%" + escapedKey + "%'";
            filterQuery += " OR [APELLIDO] LIKE '%" + escapedKey + "%'";
            filterQuery += " OR [SEGUNDOAPELLIDO] LIKE '%" + escapedKey + "%'";

            // Empty text clears the filter instead of applying LIKE '%%'. In that branch the
            // selection is not refreshed.
            if (searchKey != "")
            {
                gridView_Buscar.ActiveFilterString = filterQuery;
                SelectRecord();
            }
            else
                gridView_Buscar.ActiveFilter.Clear();

            // RowCount reflects the filtered view, so this label shows the matching rows.
            lbl_NoOfVisibleRec.Text = gridView_Buscar.RowCount.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: it styles the count labels, hides the picture, and fixes the dialog's
        /// size and border so it cannot be resized.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)(pictureEdit_Buscar.Properties)).BeginInit();
            ((ISupportInitialize)(txt_Buscar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Buscar
            // 
            this.lbl_Buscar.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbl_Buscar.Appearance.Options.UseFont = true;
            // 
            // lbl_NoOfTotalRecords
            // 
            this.lbl_NoOfTotalRecords.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lbl_NoOfTotalRecords.Appearance.Options.UseForeColor = true;
            // 
            // lbl_NoOfVisibleRec
            // 
            this.lbl_NoOfVisibleRec.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lbl_NoOfVisibleRec.Appearance.Options.UseForeColor = true;
            // 
            // lbl_NoOfVisibleRecords
            // 
            this.lbl_NoOfVisibleRecords.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lbl_NoOfVisibleRecords.Appearance.Options.UseForeColor = true;
            // 
            // lbl_NoOfTotalRec
            // 
            this.lbl_NoOfTotalRec.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lbl_NoOfTotalRec.Appearance.Options.UseForeColor = true;
            // 
            // pictureEdit_Buscar
            // 
            this.pictureEdit_Buscar.EditValue = Resources.User_Nurse_Female1;
            this.pictureEdit_Buscar.Visible = false;
            // 
            // FrmBuscarRecepcionista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 437);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "Black";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBuscarRecepcionista";
            this.Text = @" Buscar Asistente";
            ((ISupportInitialize)(pictureEdit_Buscar.Properties)).EndInit();
            ((ISupportInitialize)(txt_Buscar.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
