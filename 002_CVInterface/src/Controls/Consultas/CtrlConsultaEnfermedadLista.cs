/*
 * Shows the diseases recorded on one consultation in a read-only grid and lets the user add, edit
 * or delete them. LoadControl must run first, because it stores the consultation that every other
 * method reads. Each display rebuilds a DataSet from the consultation's Enfermedades and binds it
 * to the grid. Add, edit and delete go through a dialog or a service, then replace the
 * consultation's Enfermedades with a fresh list from ConsultaBasicaService and rebuild the grid,
 * so the screen never patches rows in place.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CV.Core.Entities;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using CV.Interface.Consultas;
using CV.Services;

namespace CV.Interface.Controls.Consultas {
    public class CtrlConsultaEnfermedadLista : XtraUserControl {

        /// <summary>
        /// The consultation set by LoadControl; ListToDataSet and all three actions read it, so
        /// calling them before LoadControl dereferences null and lands in their catch blocks.
        /// </summary>
        private Consulta _consulta;

        /// <summary>
        /// Only ever set to false here, once after each load or grid rebuild, whether or not that
        /// succeeded.
        /// </summary>
        public bool GlobalModifiedData { get; private set; }

        private IContainer components;
        private SimpleButton btn_Eliminar;
        private LayoutControl layoutControl1;
        private SimpleButton btn_Editar;
        private SimpleButton btn_Agregar;
        private GridControl gridControl_Enfermedades;
        private GridView gridView_Enfermedad;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem4;

        public CtrlConsultaEnfermedadLista() {
            InitializeComponent();
        }

        /// <summary>
        /// Errors are reported in a message box rather than rethrown, so callers get no failure
        /// signal from this method.
        /// </summary>
        public void LoadControl(Consulta consulta) {
            this._consulta = consulta;
            try {
                this.LoadGridEnfermedad();
            } catch (Exception ex) {
                MessageBox.Show(string.Format("Un error se a producido al cargar el módulo \"Enfermedades\".\n\n{0}", ex.Message), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } finally {
                this.GlobalModifiedData = false;
            }
        }

        #region Grilla

        /// <summary>
        /// The column names used below must match those created in ListToDataSet exactly, because
        /// Columns[name] returns null for an unknown name and the next property access throws into
        /// the catch.
        /// </summary>
        public void LoadGridEnfermedad() {
            try {
                this.gridControl_Enfermedades.DataSource = this.ListToDataSet();
                this.gridControl_Enfermedades.DataMember = "TABLE";

                // The identifier stays in the bound table while hidden, because SelectEnfermedad
                // reads it back from the focused row.
                this.gridView_Enfermedad.Columns["ENFERMEDADID"].Visible = false;
                this.gridView_Enfermedad.Columns["CODIGO"].Caption = "Codigo";
                this.gridView_Enfermedad.Columns["CODIGO"].Width = 25;
                this.gridView_Enfermedad.Columns["CODIGO"].OptionsColumn.AllowEdit = false;
                this.gridView_Enfermedad.Columns["ENFERMEDAD"].Caption = "Enfermedad";
                this.gridView_Enfermedad.Columns["ENFERMEDAD"].Width = 80;
                this.gridView_Enfermedad.Columns["ENFERMEDAD"].OptionsColumn.AllowEdit = false;
                this.gridView_Enfermedad.Columns["CATEGORIA"].Caption = "Categoria";
                this.gridView_Enfermedad.Columns["CATEGORIA"].Visible = true;
                this.gridView_Enfermedad.Columns["CATEGORIA"].Width = 150;
                this.gridView_Enfermedad.Columns["CATEGORIA"].OptionsColumn.AllowEdit = false;
                this.gridView_Enfermedad.Columns["SEVERIDAD"].Caption = "Severidad";
                this.gridView_Enfermedad.Columns["SEVERIDAD"].Visible = true;
                this.gridView_Enfermedad.Columns["SEVERIDAD"].Width = 100;
                this.gridView_Enfermedad.Columns["SEVERIDAD"].OptionsColumn.AllowEdit = false;
                this.gridView_Enfermedad.Columns["ACTIVA"].Caption = "Activa?";
                this.gridView_Enfermedad.Columns["ACTIVA"].Visible = true;
                this.gridView_Enfermedad.Columns["ACTIVA"].Width = 40;
                this.gridView_Enfermedad.Columns["ACTIVA"].OptionsColumn.AllowEdit = false;
                this.gridView_Enfermedad.Columns["FECHADEDIAGNOSTICO"].Caption = "Fecha de Diagnostico";
                this.gridView_Enfermedad.Columns["FECHADEDIAGNOSTICO"].Visible = true;
                this.gridView_Enfermedad.Columns["FECHADEDIAGNOSTICO"].Width = 80;
                this.gridView_Enfermedad.Columns["FECHADEDIAGNOSTICO"].OptionsColumn.AllowEdit = false;
                this.gridView_Enfermedad.Columns["FECHADECREACION"].Visible = false;
                this.gridView_Enfermedad.Columns["ISDELETED"].Visible = false;

                //Ordenar la grilla por la fecha de creacion
                this.gridView_Enfermedad.BeginSort();
                // The try/finally guarantees EndSort runs even if a column lookup throws, so the
                // view is not left in a suspended sort state.
                try {
                    this.gridView_Enfermedad.ClearSorting();
                    // Sorting on the hidden creation timestamp puts the newest entries first; rows
                    // whose creation date became DBNull take their place according to the grid's
                    // handling of nulls.
                    this.gridView_Enfermedad.Columns["FECHADECREACION"].SortOrder = ColumnSortOrder.Descending;
                } finally {
                    this.gridView_Enfermedad.EndSort();
                }

                this.LoadGridFilter();
            } catch (Exception ex) {
                MessageBox.Show(string.Format("Un error se a producido al cargar el modulo \"Enfermedad\".\n\n{0}", ex.Message), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } finally {
                this.GlobalModifiedData = false;
            }
        }

        /// <summary>
        /// Called after every rebuild but currently applies no filter.
        /// </summary>
        private void LoadGridFilter() { }

        /// <summary>
        /// Builds a single table named "TABLE", matching the DataMember set in LoadGridEnfermedad.
        /// </summary>
        private DataSet ListToDataSet() {

            var ds = new DataSet();
            ds.Tables.Add(new DataTable("TABLE"));

            var column = new DataColumn("ENFERMEDADID", typeof(int));
            var column2 = new DataColumn("ENFERMEDAD", typeof(string));
            var column3 = new DataColumn("CODIGO", typeof(string));
            var column4 = new DataColumn("CATEGORIA", typeof(string));
            var column5 = new DataColumn("SEVERIDAD", typeof(string));
            var column6 = new DataColumn("ACTIVA", typeof(bool));
            var column7 = new DataColumn("FECHADEDIAGNOSTICO", typeof(string));
            var column8 = new DataColumn("FECHADECREACION", typeof(DateTime));
            var column9 = new DataColumn("ISDELETED", typeof(int));

            // Columns are added in this order, not in declaration order, so Codigo appears before
            // Enfermedad in the grid.
            ds.Tables["TABLE"].Columns.Add(column);
            ds.Tables["TABLE"].Columns.Add(column3);
            ds.Tables["TABLE"].Columns.Add(column2);
            ds.Tables["TABLE"].Columns.Add(column4);
            ds.Tables["TABLE"].Columns.Add(column5);
            ds.Tables["TABLE"].Columns.Add(column6);
            ds.Tables["TABLE"].Columns.Add(column7);
            ds.Tables["TABLE"].Columns.Add(column8);
            ds.Tables["TABLE"].Columns.Add(column9);

            foreach (var f in this._consulta.Enfermedades) {
                // Only the value 1 excludes a row; 0 or any other value is shown.
                if (f.IsDeleted != 1) {
                    DataRow row = ds.Tables["TABLE"].NewRow();
                    row["ENFERMEDADID"] = f.Id;
                    row["ENFERMEDAD"] = f.Cie.Descripcion;
                    row["CODIGO"] = f.Cie.Codigo;
                    row["CATEGORIA"] = f.CieCategoria.Categoria;
                    row["SEVERIDAD"] = f.Severidad;
                    row["ACTIVA"] = f.Activa;
                    // A diagnosis date whose string form equals Data.Functions.DefaultDate,
                    // ignoring case, shows as blank; other dates become short-date text, so this
                    // column sorts as text rather than by date.
                    row["FECHADEDIAGNOSTICO"] = Convert.ToString(f.FechaDeDiagnostico).Equals(Data.Functions.DefaultDate, StringComparison.InvariantCultureIgnoreCase) ? string.Empty : f.FechaDeDiagnostico.ToShortDateString();
                    // The same default-date check, here case-sensitive, stores DBNull instead of
                    // the date, so the sort key stays empty for those rows.
                    row["FECHADECREACION"] = Convert.ToString(f.FechaDeCreacion) == Data.Functions.DefaultDate ? (object)DBNull.Value : f.FechaDeCreacion;
                    row["ISDELETED"] = f.IsDeleted;
                    ds.Tables["TABLE"].Rows.Add(row);
                }//if (f.IsDeleted != 1)
            }

            // Marks every added row as Unchanged, so the table reports no pending edits.
            ds.AcceptChanges();
            return ds;
        }

        /// <summary>
        /// Returns 0 when no data row is focused, for example on an empty grid; callers act only on
        /// ids greater than 0.
        /// </summary>
        private int SelectEnfermedad() {
            DataRow row = this.gridView_Enfermedad.GetDataRow(this.gridView_Enfermedad.FocusedRowHandle);
            int enfermedadId = (row != null) ? Convert.ToInt32(row["ENFERMEDADID"]) : 0;
            return enfermedadId;
        }

        #endregion

        #region [ Metodos ]

        /// <summary>
        /// Metodo que permite editar la enfermedad seleccionada.
        /// </summary>
        private void EditarEnfermedad() {
            // Shared by the Modificar button and a grid double-click; both act on the focused row,
            // not on the point that was clicked.
            try {
                int enfermedadId = SelectEnfermedad();
                if (enfermedadId > 0) {
                    DialogResult result;
                    // The dialog is disposed before its result is tested; only the DialogResult is
                    // kept.
                    using (var frm = new FrmEnfermedades(this._consulta, enfermedadId)) {
                        result = frm.ShowDialog();
                    }
                    // On OK the whole list is reloaded from the service by consultation Id, so
                    // changes saved by the dialog replace the in-memory collection.
                    if (result == DialogResult.OK) {
                        ConsultaBasicaService service = new ConsultaBasicaService();
                        this._consulta.Enfermedades = service.GetEnfermedades(this._consulta.Id);
                        this.LoadGridEnfermedad();
                    }
                }
            } catch (Exception ex) {
                MessageBox.Show(string.Format("Un error se ha producido al agregar la enfermedad.\n\n{0}", ex.Message), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region [ Eventos ]

        /// <summary>
        /// Metodo que permite agregar una enfermedad a la consulta
        /// </summary>
        private void BtnAgregarClick(object sender, EventArgs e) {
            try {
                DialogResult result;
                // Without an id the dialog is opened for a new disease on this consultation.
                using (var frm = new FrmEnfermedades(this._consulta)) {
                    result = frm.ShowDialog();
                }
                if (result == DialogResult.OK) {
                    ConsultaBasicaService service = new ConsultaBasicaService();
                    this._consulta.Enfermedades = service.GetEnfermedades(this._consulta.Id);
                    this.LoadGridEnfermedad();
                }
            } catch (Exception ex) {
                MessageBox.Show(string.Format("Un error se ha producido al agregar la enfermedad.\n\n{0}", ex.Message), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Metodo que permite editar la enfermedad del paciente participante en la consulta
        /// </summary>
        private void BtnEditarClick(object sender, EventArgs e) { EditarEnfermedad(); }

        /// <summary>
        /// Metodo que permite eliminar la enfermedad del paciente participante en la consulta
        /// </summary>
        private void BtnEliminarClick(object sender, EventArgs e) {
            try {
                int enfermedadId = SelectEnfermedad();
                if (enfermedadId > 0) {
                    // Nothing is removed unless the user confirms with Yes.
                    DialogResult result = MessageBox.Show("¿Esta seguro que desea eliminar la enfermedad seleccionada?", "Mensaje del Sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes) {
                        EnfermedadService service = new EnfermedadService();
                        // The entity is loaded by id and passed to Remove, after which the list is
                        // reloaded and the grid rebuilt as in the other actions.
                        var enfermedad = service.Get(enfermedadId);
                        service.Remove(enfermedad);
                        ConsultaBasicaService serviceConsulta = new ConsultaBasicaService();
                        this._consulta.Enfermedades = serviceConsulta.GetEnfermedades(this._consulta.Id);
                        this.LoadGridEnfermedad();
                    }
                }
            } catch (Exception ex) {
                MessageBox.Show(string.Format("Un error se ha producido al agregar la enfermedad.\n\n{0}", ex.Message), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Double-click is routed to the same edit path as the Modificar button.
        /// </summary>
        private void GridControlEnfermedadesDoubleClick(object sender, EventArgs e) { EditarEnfermedad(); }

        #endregion

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base class release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout fits exactly: the grid takes 846 by 372, and the bottom strip of 34 holds a
        /// 396-wide empty space followed by Eliminar at 396, Modificar at 546 and Agregar at 696,
        /// each 150 wide, so 396 + 3 × 150 = 846 and 372 + 34 = 406.
        /// </summary>
        private void InitializeComponent() 
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlConsultaEnfermedadLista));
            this.btn_Eliminar = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.btn_Editar = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Agregar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Enfermedades = new DevExpress.XtraGrid.GridControl();
            this.gridView_Enfermedad = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Enfermedades)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Enfermedad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Eliminar
            // 
            this.btn_Eliminar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_Eliminar.ImageOptions.Image")));
            this.btn_Eliminar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btn_Eliminar.Location = new System.Drawing.Point(398, 374);
            this.btn_Eliminar.Name = "btn_Eliminar";
            this.btn_Eliminar.Size = new System.Drawing.Size(146, 30);
            this.btn_Eliminar.StyleController = this.layoutControl1;
            this.btn_Eliminar.TabIndex = 2;
            this.btn_Eliminar.Text = "Eliminar";
            this.btn_Eliminar.Click += new System.EventHandler(this.BtnEliminarClick);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.btn_Editar);
            this.layoutControl1.Controls.Add(this.btn_Eliminar);
            this.layoutControl1.Controls.Add(this.btn_Agregar);
            this.layoutControl1.Controls.Add(this.gridControl_Enfermedades);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(934, 199, 399, 400);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(846, 406);
            this.layoutControl1.TabIndex = 2;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // btn_Editar
            // 
            this.btn_Editar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_Editar.ImageOptions.Image")));
            this.btn_Editar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btn_Editar.Location = new System.Drawing.Point(548, 374);
            this.btn_Editar.Name = "btn_Editar";
            this.btn_Editar.Size = new System.Drawing.Size(146, 30);
            this.btn_Editar.StyleController = this.layoutControl1;
            this.btn_Editar.TabIndex = 1;
            this.btn_Editar.Text = "Modificar";
            this.btn_Editar.Click += new System.EventHandler(this.BtnEditarClick);
            // 
            // btn_Agregar
            // 
            this.btn_Agregar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_Agregar.ImageOptions.Image")));
            this.btn_Agregar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btn_Agregar.Location = new System.Drawing.Point(698, 374);
            this.btn_Agregar.Name = "btn_Agregar";
            this.btn_Agregar.Size = new System.Drawing.Size(146, 30);
            this.btn_Agregar.StyleController = this.layoutControl1;
            this.btn_Agregar.TabIndex = 0;
            this.btn_Agregar.Text = "Agregar";
            this.btn_Agregar.Click += new System.EventHandler(this.BtnAgregarClick);
            // 
            // gridControl_Enfermedades
            // 
            this.gridControl_Enfermedades.Location = new System.Drawing.Point(2, 2);
            this.gridControl_Enfermedades.MainView = this.gridView_Enfermedad;
            this.gridControl_Enfermedades.Name = "gridControl_Enfermedades";
            this.gridControl_Enfermedades.Size = new System.Drawing.Size(842, 368);
            this.gridControl_Enfermedades.TabIndex = 4;
            this.gridControl_Enfermedades.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Enfermedad});
            this.gridControl_Enfermedades.DoubleClick += new System.EventHandler(this.GridControlEnfermedadesDoubleClick);
            // 
            // gridView_Enfermedad
            // 
            this.gridView_Enfermedad.Appearance.OddRow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridView_Enfermedad.Appearance.OddRow.Options.UseBackColor = true;
            this.gridView_Enfermedad.GridControl = this.gridControl_Enfermedades;
            this.gridView_Enfermedad.Name = "gridView_Enfermedad";
            this.gridView_Enfermedad.OptionsView.EnableAppearanceOddRow = true;
            this.gridView_Enfermedad.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView_Enfermedad.OptionsView.ShowGroupPanel = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.emptySpaceItem1,
            this.layoutControlItem4});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(846, 406);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl_Enfermedades;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(846, 372);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btn_Agregar;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(696, 372);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(150, 34);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(150, 34);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(150, 34);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btn_Eliminar;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(396, 372);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(150, 34);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(150, 34);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(150, 34);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 372);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(112, 32);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 6);
            this.emptySpaceItem1.Size = new System.Drawing.Size(396, 34);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.btn_Editar;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(546, 372);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(150, 34);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(150, 34);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(150, 34);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // CtrlConsultaEnfermedadLista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "CtrlConsultaEnfermedadLista";
            this.Size = new System.Drawing.Size(846, 406);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Enfermedades)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Enfermedad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
