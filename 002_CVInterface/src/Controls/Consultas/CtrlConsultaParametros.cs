/*
 * A Windows Forms control for viewing and editing the list of ConsultaParametro entries (a
 * parameter picked from a lookup plus a free-text value) that belong to one Consulta. LoadControl
 * must run first: it stores the Consulta, fills the lookup from ParametroService and builds the
 * grid from the Consulta's Parametros through an in-memory DataSet table named "TABLE". Adding and
 * deleting work only on the grid's DataView. SaveParametros rebuilds the Consulta's list from that
 * view, saves each row through ConsultaParametroService and reloads the grid. A shared flag
 * records unsaved edits; loading or a successful save clears it.
 */
#region

using System;
using System.Data;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Core.Enums;
using CV.Interface.Controls;
using CV.Interface.PopUps;
using CV.Services;

#endregion

namespace CV.Interface.Controls.Consultas
{
    public class CtrlConsultaParametros : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set by adds, deletes and cell edits; cleared by LoadControl and by a successful save.
        /// </summary>
        private bool _globalModifiedData;

        public bool global_modifiedData
        {
            get
            {
                return _globalModifiedData;
            }
        }

        /// <summary>
        /// Set by LoadControl; ListToDataSet reads its Parametros and SaveParametrosGrid replaces
        /// them.
        /// </summary>
        private Consulta _consulta;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.LookUpEdit lue_Parametro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.MemoEdit memoEdit_ValorDelParametro;
        private DevExpress.XtraLayout.LayoutControlItem lbl_Parametro;
        private DevExpress.XtraEditors.SimpleButton btn_Eliminar;
        private DevExpress.XtraEditors.SimpleButton btn_Agregar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraGrid.GridControl gc_Parametros;
        private DevExpress.XtraGrid.Views.Grid.GridView gridview_Parametros;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private System.Windows.Forms.LinkLabel linkLabelAddParametro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        public CtrlConsultaParametros()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load errors are shown in a message box rather than rethrown, so the control can stay
        /// partly filled.
        /// </summary>
        public void LoadControl(Consulta consulta)
        {
            _consulta = consulta;

            try
            {
                //Carga la lista de Parametros
                LoadParametroList();

                //Cargar grilla de parametros
                LoadGridParametros();

            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    string.Format("Un error se a producido al cargar el modulo \"Parametros\".\n\n{0}",
                    ex.Message), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Runs even after a load error, so filling the grid never counts as a user change.
                _globalModifiedData = false;
            }


        }

        /// <summary>
        /// Saving works on the stored _consulta, not on the argument, which is returned as passed.
        /// After a failed save the modified flag stays true.
        /// </summary>
        public Consulta SaveParametros(Consulta consulta)
        {
            bool result = SaveParametrosGrid();

            _globalModifiedData = !result;

            return consulta;
        }

        private bool SaveParametrosGrid()
        {

            bool result;
            // The grid is bound to DataSet "TABLE", so its DataSource is that table's DataView.
            // The grid's IsDeleted filter does not apply to the DataView, so flagged rows are
            // still iterated. Rows removed with DataView.Delete are not.
            var tabla = (DataView)gridview_Parametros.DataSource;

            try
            {
                // The list is rebuilt from the grid. If an exception stops the loop, it holds only
                // the rows processed so far, and those rows have already been passed to Save.
                _consulta.Parametros.Clear();

                var cPService = new ConsultaParametroService();

                foreach (System.Data.DataRowView fila in tabla)
                {

                    // Rows added in this control have a DBNull Id, which becomes 0 here.
                    ConsultaParametro cp = new ConsultaParametro
                    {
                        Id = fila["Id"] == System.DBNull.Value ? 0 : Convert.ToInt32(fila["Id"]),
                        ConsultaId = _consulta.Id
                    };

                    var pService = new ParametroService();
                    cp.OParametro = pService.Get(Convert.ToInt32(fila["ParametroId"]));
                    cp.ParametroValue = fila["ParametroValue"].ToString();
                    // Carries the soft-delete flag, so a row marked 1 by DeleteParametroFromGrid
                    // reaches Save with IsDeleted = 1.
                    cp.IsDeleted = Convert.ToInt32(fila["IsDeleted"]);

                    _consulta.Parametros.Add(cp);

                    cPService.Save(cp);
                }

                result = true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    string.Format("Un error se a producido al guardar la sección \"Parametros\".\n\n{0}",
                    ex.Message), "Mensaje del Sistema", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                result = false;
            }

            // On success the grid is rebuilt from the new _consulta.Parametros, dropping the
            // DataView state.
            if (result)
                LoadGridParametros();

            return result;



        }


        /// <summary>
        /// Rebuilds the lookup's data source. It is called on load and again after the list editor
        /// closes with OK.
        /// </summary>
        private void LoadParametroList()
        {
            lue_Parametro.Properties.DataSource = null;

             var service = new ParametroService();
             var list = service.Get();
             DataSet dataset = service.ToDataSet(list);
             // Inserts a blank row with ParametroId 0 at index 0. AddParametroToGrid treats 0 as
             // "nothing selected" and resets the lookup to this row.
             DataRow registro = dataset.Tables["TABLE"].NewRow();
             registro["ParametroId"] = 0;
             registro["Nombre"] = "";
             dataset.Tables["TABLE"].Rows.InsertAt(registro, 0);
             dataset.AcceptChanges();

            // After the insert this table has at least one row, so the block runs whenever the
            // insert succeeded.
            if (dataset.Tables["TABLE"].Rows.Count > 0)
            {
                // DataTableCollection name lookup ignores case unless two tables differ only by
                // case, so "Table" finds the "TABLE" table.
                lue_Parametro.Properties.DataSource = dataset.Tables["Table"];
                lue_Parametro.Properties.DisplayMember = "Nombre";
                lue_Parametro.Properties.ValueMember = "ParametroId";

                var lkColumna = new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nombre", "Parametro", 0);
                var columnas = lue_Parametro.Properties.Columns;

                // Removes the first existing column, the one a previous call added, so reloading
                // does not stack duplicate Nombre columns.
                if (lue_Parametro.Properties.Columns.Count > 0)
                    lue_Parametro.Properties.Columns.RemoveAt(0);

                columnas.Add(lkColumna);

                lue_Parametro.Properties.BestFit();
                lue_Parametro.Properties.PopupWidth = 180;
                lue_Parametro.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
                lue_Parametro.Properties.AutoSearchColumnIndex = 0;
            }
        }

        /// <summary>
        /// DataSource and DataMember are cleared before rebinding so the grid rebinds to the new
        /// DataSet. Columns are then looked up by name, so these names must match those created in
        /// ListToDataSet.
        /// </summary>
        private void LoadGridParametros()
        {
            gc_Parametros.DataSource = null;
            gc_Parametros.DataMember = null;
            gc_Parametros.DataSource = ListToDataSet();
            gc_Parametros.DataMember = "TABLE";

            gridview_Parametros.Columns["Nombre"].Caption = "Parametro";
            gridview_Parametros.Columns["Nombre"].Width = 80;
            gridview_Parametros.Columns["Nombre"].OptionsColumn.AllowEdit = false;

            gridview_Parametros.Columns["ParametroValue"].Caption = "Valor del Parametro";
            gridview_Parametros.Columns["ParametroValue"].Width = 150;

            gridview_Parametros.Columns["Id"].Visible = false;
            gridview_Parametros.Columns["ParametroId"].Visible = false;
            gridview_Parametros.Columns["ConsultaId"].Visible = false;
            gridview_Parametros.Columns["FechaDeCreacion"].Visible = false;
            gridview_Parametros.Columns["IsDeleted"].Visible = false;
            // Sorts by the hidden creation-date column. Rows added since the last load have a
            // DBNull date.
            gridview_Parametros.Columns["FechaDeCreacion"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;

            LoadGridFilter();
        }

        private void LoadGridFilter()
        {
            // Hides soft-deleted rows in the view only. The rows stay in the DataView so the flag
            // gets saved.
            gridview_Parametros.ActiveFilterString = @"[IsDeleted] = 0";
        }

        private void AddParametroToGrid()
        {
            int parametroId;
            try
            {
                // Convert.ToInt32(null) gives 0, so an empty lookup falls through to the <= 0
                // check below. A value that cannot be converted returns here without a message.
                parametroId = Convert.ToInt32(lue_Parametro.EditValue);
            }
            catch
            {
                return;
            }

            if (parametroId <= 0)
                return;

            
            var service = new ParametroService();
            var parametro = service.Get(parametroId);

            var tabla = (DataView)gridview_Parametros.DataSource;
            // The new row leaves Id and FechaDeCreacion as DBNull. IsDeleted 0 keeps it visible
            // under the grid filter.
            var fila = tabla.AddNew();

            fila["ParametroId"] = parametro.ParametroId;
            fila["Nombre"] = parametro.Nombre;
            fila["ParametroValue"] = memoEdit_ValorDelParametro.Text;
            fila["IsDeleted"] = 0;

            fila.EndEdit();
            gc_Parametros.DataSource = tabla;

            // Resets the lookup to the blank row at index 0 and clears the value box for the next
            // entry.
            lue_Parametro.ItemIndex = 0;
            memoEdit_ValorDelParametro.Text = String.Empty;

            _globalModifiedData = true;
        }

        private void DeleteParametroFromGrid()
        {
            int idTemp = 0;
            var selectedRow = gridview_Parametros.GetDataRow(gridview_Parametros.FocusedRowHandle);
            // Grid row handles follow the grid's sort and filter. DataSourceRowIndex gives the
            // row's position in the DataView, which the edits below index into.
            var selectedRowIndex = gridview_Parametros.GetDataSourceRowIndex(gridview_Parametros.FocusedRowHandle);

            if (selectedRow == null)
                return;

            var tabla = (DataView)gridview_Parametros.DataSource;

            if (selectedRow["Id"] != DBNull.Value)
                idTemp = Convert.ToInt32(selectedRow["Id"]);

            // A row with a stored Id is only flagged, so the save sends IsDeleted = 1. A row added
            // since the last load (Id DBNull, then 0) is removed from the view.
            if (idTemp > 0)
            {
                var allowEdit = tabla.AllowEdit;
                // Editing is enabled just for this assignment, and the view's previous setting is
                // put back.
                tabla.AllowEdit = true;
                tabla[selectedRowIndex]["IsDeleted"] = 1;
                tabla.AllowEdit = allowEdit;
            }
            else
            {
                tabla.Delete(selectedRowIndex);
                gc_Parametros.DataSource = tabla;
            }
             
            _globalModifiedData = true;

        }

        /// <summary>
        /// The flag is raised even when AddParametroToGrid returns early without adding a row.
        /// </summary>
        private void BtnAgregarClick(object sender, EventArgs e)
        {
            AddParametroToGrid();
            SetModifiedData();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column names and types here define the grid schema that LoadGridParametros and
        /// SaveParametrosGrid address by name. ParametroId is Int16, so ids beyond Int16's range
        /// cannot be stored.
        /// </summary>
        private DataSet ListToDataSet()
        {
            DataSet dataset = new DataSet();
            dataset.Tables.Add(new DataTable("TABLE"));

            var columnaNombre = new DataColumn("Nombre", typeof(string));
            var columnaParametroValue = new DataColumn("ParametroValue", typeof(string));
            var columnaId = new DataColumn("Id", typeof(int));
            var columnaParametroId = new DataColumn("ParametroId", typeof(Int16));
            var columnaFechaCreacion = new DataColumn("FechaDeCreacion", typeof(DateTime));
            var columnaIsDeleted = new DataColumn("IsDeleted", typeof(int));
            var columnaConsultaId = new DataColumn("ConsultaId", typeof(int));

            dataset.Tables["TABLE"].Columns.Add(columnaNombre);
            dataset.Tables["TABLE"].Columns.Add(columnaParametroValue);
            dataset.Tables["TABLE"].Columns.Add(columnaId);
            dataset.Tables["TABLE"].Columns.Add(columnaParametroId);
            dataset.Tables["TABLE"].Columns.Add(columnaFechaCreacion);
            dataset.Tables["TABLE"].Columns.Add(columnaIsDeleted);
            dataset.Tables["TABLE"].Columns.Add(columnaConsultaId);

            foreach (ConsultaParametro temp in _consulta.Parametros)
            {
                DataRow fila = dataset.Tables["TABLE"].NewRow();
                fila["Nombre"] = temp.OParametro.Nombre;
                fila["ParametroValue"] = temp.ParametroValue;
                fila["Id"] = temp.Id;
                fila["ParametroId"] = temp.OParametro.ParametroId;
                fila["ConsultaId"] = temp.ConsultaId;
                fila["FechaDeCreacion"] = temp.FechaDeCreacion;

                fila["IsDeleted"] = temp.IsDeleted;
                dataset.Tables["TABLE"].Rows.Add(fila);
            }
            // Marks every loaded row Unchanged, so only later adds, edits and deletes show as row
            // changes.
            dataset.AcceptChanges();

            return dataset;
        }

        /// <summary>
        /// Opens the list editor for Listado.Parametro. On OK only the lookup is reloaded; grid
        /// rows are untouched.
        /// </summary>
        private void LinkLabelAddParametroLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var frm = new FrmEditarListado(Listado.Parametro);

            DialogResult dlg = frm.ShowDialog();
            if (dlg == DialogResult.OK)
            {
                LoadParametroList();
            }
        }

        private void SetModifiedData()
        {
            _globalModifiedData = true;
        }

        /// <summary>
        /// Any cell edit marks the control modified. Only ParametroValue is editable among the
        /// visible columns, since Nombre has editing turned off and the rest are hidden.
        /// </summary>
        private void GridViewParametrosCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            SetModifiedData();
        }

        private void BtnEliminarClick(object sender, EventArgs e)
        {
            DeleteParametroFromGrid();
            SetModifiedData();
        }

        /// <summary>
        /// Designer layout. It wires the link click, grid cell-change and both button click
        /// handlers, and limits both the value text and the lookup to 100 characters.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlConsultaParametros));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.linkLabelAddParametro = new System.Windows.Forms.LinkLabel();
            this.gc_Parametros = new DevExpress.XtraGrid.GridControl();
            this.gridview_Parametros = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btn_Eliminar = new DevExpress.XtraEditors.SimpleButton();
            this.memoEdit_ValorDelParametro = new DevExpress.XtraEditors.MemoEdit();
            this.lue_Parametro = new DevExpress.XtraEditors.LookUpEdit();
            this.btn_Agregar = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lbl_Parametro = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Parametros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridview_Parametros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_ValorDelParametro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Parametro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Parametro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.linkLabelAddParametro);
            this.layoutControl1.Controls.Add(this.gc_Parametros);
            this.layoutControl1.Controls.Add(this.btn_Eliminar);
            this.layoutControl1.Controls.Add(this.memoEdit_ValorDelParametro);
            this.layoutControl1.Controls.Add(this.lue_Parametro);
            this.layoutControl1.Controls.Add(this.btn_Agregar);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(882, 170, 650, 400);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(599, 445);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // linkLabelAddParametro
            // 
            this.linkLabelAddParametro.Location = new System.Drawing.Point(288, 3);
            this.linkLabelAddParametro.Name = "linkLabelAddParametro";
            this.linkLabelAddParametro.Size = new System.Drawing.Size(243, 24);
            this.linkLabelAddParametro.TabIndex = 5;
            this.linkLabelAddParametro.TabStop = true;
            this.linkLabelAddParametro.Text = "Editar Listado";
            this.linkLabelAddParametro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabelAddParametro.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelAddParametroLinkClicked);
            // 
            // gc_Parametros
            // 
            this.gc_Parametros.Location = new System.Drawing.Point(1, 147);
            this.gc_Parametros.MainView = this.gridview_Parametros;
            this.gc_Parametros.Name = "gc_Parametros";
            this.gc_Parametros.Size = new System.Drawing.Size(532, 237);
            this.gc_Parametros.TabIndex = 4;
            this.gc_Parametros.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridview_Parametros});
            // 
            // gridview_Parametros
            // 
            this.gridview_Parametros.Appearance.EvenRow.BackColor = System.Drawing.Color.Transparent;
            this.gridview_Parametros.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridview_Parametros.Appearance.OddRow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridview_Parametros.Appearance.OddRow.Options.UseBackColor = true;
            this.gridview_Parametros.GridControl = this.gc_Parametros;
            this.gridview_Parametros.Name = "gridview_Parametros";
            this.gridview_Parametros.OptionsView.EnableAppearanceOddRow = true;
            this.gridview_Parametros.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridview_Parametros.OptionsView.ShowGroupPanel = false;
            this.gridview_Parametros.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.GridViewParametrosCellValueChanged);
            // 
            // btn_Eliminar
            // 
            this.btn_Eliminar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_Eliminar.ImageOptions.Image")));
            this.btn_Eliminar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btn_Eliminar.Location = new System.Drawing.Point(412, 386);
            this.btn_Eliminar.Name = "btn_Eliminar";
            this.btn_Eliminar.Size = new System.Drawing.Size(119, 30);
            this.btn_Eliminar.StyleController = this.layoutControl1;
            this.btn_Eliminar.TabIndex = 3;
            this.btn_Eliminar.Text = "Eliminar";
            this.btn_Eliminar.Click += new System.EventHandler(this.BtnEliminarClick);
            // 
            // memoEdit_ValorDelParametro
            // 
            this.memoEdit_ValorDelParametro.Location = new System.Drawing.Point(5, 49);
            this.memoEdit_ValorDelParametro.Name = "memoEdit_ValorDelParametro";
            this.memoEdit_ValorDelParametro.Properties.MaxLength = 100;
            this.memoEdit_ValorDelParametro.Size = new System.Drawing.Size(524, 60);
            this.memoEdit_ValorDelParametro.StyleController = this.layoutControl1;
            this.memoEdit_ValorDelParametro.TabIndex = 1;
            // 
            // lue_Parametro
            // 
            this.lue_Parametro.Location = new System.Drawing.Point(63, 5);
            this.lue_Parametro.Name = "lue_Parametro";
            this.lue_Parametro.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_Parametro.Properties.MaxLength = 100;
            this.lue_Parametro.Properties.NullText = "";
            this.lue_Parametro.Size = new System.Drawing.Size(219, 20);
            this.lue_Parametro.StyleController = this.layoutControl1;
            this.lue_Parametro.TabIndex = 0;
            // 
            // btn_Agregar
            // 
            this.btn_Agregar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_Agregar.ImageOptions.Image")));
            this.btn_Agregar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btn_Agregar.Location = new System.Drawing.Point(412, 115);
            this.btn_Agregar.Name = "btn_Agregar";
            this.btn_Agregar.Size = new System.Drawing.Size(119, 30);
            this.btn_Agregar.StyleController = this.layoutControl1;
            this.btn_Agregar.TabIndex = 2;
            this.btn_Agregar.Text = "Agregar";
            this.btn_Agregar.Click += new System.EventHandler(this.BtnAgregarClick);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.lbl_Parametro,
            this.layoutControlItem2,
            this.layoutControlItem5,
            this.emptySpaceItem2,
            this.layoutControlItem6,
            this.layoutControlItem3,
            this.emptySpaceItem4,
            this.emptySpaceItem5,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(599, 445);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lue_Parametro;
            this.layoutControlItem1.CustomizationFormText = "Parámetro";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlItem1.Size = new System.Drawing.Size(285, 28);
            this.layoutControlItem1.Text = " Parámetro";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(53, 13);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // lbl_Parametro
            // 
            this.lbl_Parametro.Control = this.memoEdit_ValorDelParametro;
            this.lbl_Parametro.CustomizationFormText = "Valor del Parámetro";
            this.lbl_Parametro.Location = new System.Drawing.Point(0, 28);
            this.lbl_Parametro.MaxSize = new System.Drawing.Size(532, 84);
            this.lbl_Parametro.MinSize = new System.Drawing.Size(532, 84);
            this.lbl_Parametro.Name = "lbl_Parametro";
            this.lbl_Parametro.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.lbl_Parametro.Size = new System.Drawing.Size(532, 84);
            this.lbl_Parametro.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lbl_Parametro.Text = " Valor del Parámetro";
            this.lbl_Parametro.TextLocation = DevExpress.Utils.Locations.Top;
            this.lbl_Parametro.TextSize = new System.Drawing.Size(97, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btn_Agregar;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(409, 112);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(123, 34);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(123, 34);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(123, 34);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.gc_Parametros;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 146);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(532, 237);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(532, 237);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem5.Size = new System.Drawing.Size(532, 237);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 112);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(409, 34);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(409, 34);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(409, 34);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.linkLabelAddParametro;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.ImageOptions.ImageToTextDistance = 10;
            this.layoutControlItem6.Location = new System.Drawing.Point(285, 0);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(247, 28);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btn_Eliminar;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(409, 383);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(123, 34);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(123, 34);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(123, 34);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 383);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(409, 34);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(409, 34);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(409, 34);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 417);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(532, 26);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(532, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(65, 443);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 31);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(430, 163);
            this.layoutControlItem4.Text = "Valor del Parametro";
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(94, 20);
            // 
            // CtrlConsultaParametros
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "CtrlConsultaParametros";
            this.Size = new System.Drawing.Size(599, 445);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gc_Parametros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridview_Parametros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_ValorDelParametro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Parametro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Parametro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
