// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from this repo's callers only.
// DevExpress.XtraGrid: GridControl hosts a DataGridView bound (through a BindingSource) to its DataSource
// and DataMember; its GridView builds one column per field, keeps the focused row, sorts and filters
// (a DataView's sort and row filter), and raises the row, cell and mouse events callers use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public class ViewRepositoryCollection : List<BaseView>
    {
        private readonly GridControl _owner;
        internal ViewRepositoryCollection(GridControl owner) { _owner = owner; }
        public new void AddRange(IEnumerable<BaseView> views) { foreach (var v in views) { if (v == null) continue; Add(v); if (v.GridControl == null) v.GridControl = _owner; } }
    }

    public partial class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        private static readonly Image NoImage = new Bitmap(1, 1);
        private object _dataSource; private string _dataMember = string.Empty; private BaseView _mainView;

        public GridControl()
        {
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
                RowHeadersVisible = false, BackgroundColor = SystemColors.Window, BorderStyle = BorderStyle.FixedSingle,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2,
            };
            Controls.Add(Grid);
            ViewCollection = new ViewRepositoryCollection(this);
            Grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) { OnDoubleClick(EventArgs.Empty); _mainView?.RaiseDoubleClick(); } };
            Grid.CellClick += (s, e) => { if (e.RowIndex >= 0) OnClick(EventArgs.Empty); };
            Grid.MouseDown += (s, e) => { OnMouseDown(e); _mainView?.RaiseMouse(e, false); };
            Grid.MouseUp += (s, e) => { OnMouseUp(e); _mainView?.RaiseMouse(e, true); };
            Grid.KeyDown += (s, e) => { OnKeyDown(e); _mainView?.RaiseKeyDown(e); };
            Grid.CellFormatting += (s, e) =>
            {
                _mainView?.FormatCell(e);
                if (e.ColumnIndex >= 0 && Grid.Columns[e.ColumnIndex] is DataGridViewImageColumn && (e.Value == null || e.Value is DBNull))
                { e.Value = NoImage; e.FormattingApplied = true; }
            };
            Grid.CellValueChanged += (s, e) => _mainView?.RaiseCellValueChanged(e);
            Grid.CellMouseClick += (s, e) => { if (e.RowIndex >= 0 && _mainView is GridView gv) gv.RaiseRowClick(e, e.RowIndex); };
            Grid.DataError += (s, e) => e.ThrowException = false;
        }

        /// <summary>The Windows Forms grid that shows the rows.</summary>
        public DataGridView Grid { get; }
        public ViewRepositoryCollection ViewCollection { get; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public bool UseEmbeddedNavigator { get; set; }
        public bool ShowOnlyPredefinedDetails { get; set; }

        public object DataSource { get => _dataSource; set { _dataSource = value; _mainView?.Bind(); } }
        public string DataMember { get => _dataMember; set { _dataMember = value ?? string.Empty; _mainView?.Bind(); } }

        public BaseView MainView
        {
            get => _mainView;
            set
            {
                if (_mainView == value) return;
                _mainView = value;
                if (value != null)
                {
                    if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                    if (value.GridControl != this) value.GridControl = this;
                    value.Bind();
                }
            }
        }
        public BaseView DefaultView => _mainView;
        /// <summary>
        /// FocusedView always returns the main view in this stub. In DevExpress it returns
        /// whichever view has focus, which can be a detail view.
        /// </summary>
        public BaseView FocusedView => _mainView;

        public void RefreshDataSource() => _mainView?.RefreshData();
        public void ForceInitialize() => _mainView?.Bind();
        /// <summary>
        /// BeginUpdate and EndUpdate do nothing in this stub. In DevExpress they suspend repainting
        /// until the matching EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        private bool _allowEdit = true, _readOnly;
        internal event EventHandler Changed;
        public bool AllowEdit { get => _allowEdit; set { _allowEdit = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool ReadOnly { get => _readOnly; set { _readOnly = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public bool AllowGroup { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public class GridColumn
    {
        private string _caption; private int _width = 75; private bool _visible = true; private ColumnSortOrder _sort;
        private RepositoryItem _edit; private UnboundColumnType _unbound;
        public GridColumn()
        {
            OptionsColumn.Changed += (s, e) => Apply();
            AppearanceCell.Changed += (s, e) => Apply();
        }
        public string Name { get; set; }
        public string FieldName { get; set; } = string.Empty;
        public object Tag { get; set; }
        public ColumnSortMode SortMode { get; set; }
        public ColumnView View { get; internal set; }
        internal Type FieldType { get; set; }
        internal bool IsBound { get; set; }
        internal DataGridViewColumn GridViewColumn { get; set; }
        internal int SortSequence { get; private set; }
        private static int _sortCounter;

        public string Caption { get => _caption ?? FieldName; set { _caption = value; Apply(); } }
        public string CustomizationCaption { get; set; }
        public string ToolTip { get; set; }
        public int Width { get => _width; set { _width = value; Apply(); } }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public bool Visible { get => _visible; set { _visible = value; Apply(); } }
        /// <summary>
        /// Setting VisibleIndex only shows the column (any value of 0 or more) or hides it (a
        /// negative value), and the position is ignored. In DevExpress the value also moves the
        /// column to that place among the visible columns.
        /// </summary>
        public int VisibleIndex
        {
            get => _visible && View != null ? View.Columns.Where(c => c.Visible).ToList().IndexOf(this) : -1;
            set => Visible = value >= 0;
        }
        public int AbsoluteIndex => View?.Columns.IndexOf(this) ?? -1;
        public ColumnSortOrder SortOrder
        {
            get => _sort;
            set { _sort = value; SortSequence = ++_sortCounter; View?.ApplySortAndFilter(); }
        }
        public int SortIndex { get; set; } = -1;
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public RepositoryItem ColumnEdit { get => _edit; set { _edit = value; View?.SyncGridColumns(); } }
        public UnboundColumnType UnboundType { get => _unbound; set { _unbound = value; View?.SyncGridColumns(); } }
        /// <summary>
        /// UnboundExpression is only stored in this stub, so unbound cells get their values solely
        /// from CustomUnboundColumnData. DevExpress computes such cells from the expression.
        /// </summary>
        public string UnboundExpression { get; set; }
        public bool ReadOnly { get => OptionsColumn.ReadOnly; set => OptionsColumn.ReadOnly = value; }
        public void BestFit() => GridViewColumn?.DataGridView?.AutoResizeColumn(GridViewColumn.Index, DataGridViewAutoSizeColumnMode.DisplayedCells);

        /// <summary>Copies this column's settings onto its Windows Forms column.</summary>
        internal void Apply()
        {
            var c = GridViewColumn;
            if (c == null) return;
            c.HeaderText = Caption;
            c.Visible = _visible;
            c.FillWeight = Math.Max(1, _width);
            c.Width = Math.Max(5, _width);
            c.ReadOnly = !OptionsColumn.AllowEdit || OptionsColumn.ReadOnly;
            var style = c.DefaultCellStyle;
            if (!string.IsNullOrEmpty(DisplayFormat.FormatString)) style.Format = DisplayFormat.FormatString;
            if (!AppearanceCell.BackColor.IsEmpty && AppearanceCell.BackColor.A == 255) style.BackColor = AppearanceCell.BackColor;
            if (!AppearanceCell.ForeColor.IsEmpty && AppearanceCell.ForeColor.A == 255) style.ForeColor = AppearanceCell.ForeColor;
            if (AppearanceCell.Font != null) style.Font = AppearanceCell.Font;
            var h = AppearanceCell.TextOptions.HAlignment;
            if (h != HorzAlignment.Default)
                style.Alignment = h == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : h == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
        }
    }

    public class OptionsColumnFilter { public bool AllowFilter { get; set; } = true; public bool AllowAutoFilter { get; set; } = true; }

    public class GridColumnCollection : List<GridColumn>
    {
        private readonly ColumnView _view;
        internal GridColumnCollection(ColumnView view) { _view = view; }
        /// <summary>
        /// Falls back to a field match that ignores case and then to the column's Name.
        /// DevExpress's indexer looks the column up by field name alone.
        /// </summary>
        public GridColumn this[string fieldName] =>
            this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.Ordinal))
            ?? this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase))
            ?? this.FirstOrDefault(c => c.Name == fieldName);
        public GridColumn ColumnByFieldName(string fieldName) => this[fieldName];
        public GridColumn ColumnByName(string name) => this.FirstOrDefault(c => c.Name == name);

        /// <summary>Adds a column for a field; one the data source does not have starts hidden.</summary>
        public GridColumn AddField(string fieldName)
        {
            // In DevExpress, AddField always creates a hidden column. Here a field the data source
            // has starts visible, and only an unknown field is hidden.
            var c = new GridColumn { FieldName = fieldName, Name = "col" + fieldName, View = _view };
            var known = _view.FieldType(fieldName);
            c.IsBound = known != null;
            c.FieldType = known;
            if (!c.IsBound) c.Visible = false;
            base.Add(c);
            _view.SyncGridColumns();
            return c;
        }
        public GridColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
        public GridColumn AddVisible(string fieldName, string caption) { var c = AddVisible(fieldName); c.Caption = caption; return c; }
        public new void Add(GridColumn column) { if (column == null) return; column.View = _view; var t = _view.FieldType(column.FieldName); column.IsBound = t != null; column.FieldType = t; base.Add(column); _view.SyncGridColumns(); }
        public new void AddRange(IEnumerable<GridColumn> columns) { foreach (var c in columns) Add(c); }
        public new void Clear() { base.Clear(); _view.SyncGridColumns(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    public enum ScrollVisibility { Never, Always, Auto }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, bool isGetData, object value)
        { Column = column; ListSourceRowIndex = listSourceRowIndex; Row = row; IsGetData = isGetData; Value = value; }
        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Row { get; }
        public bool IsGetData { get; }
        public bool IsSetData => !IsGetData;
        public object Value { get; set; }
    }
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class ViewFilter
    {
        private readonly ColumnView _view;
        internal ViewFilter(ColumnView view) { _view = view; }
        public void Clear() => _view.ActiveFilterString = string.Empty;
        public bool IsEmpty => string.IsNullOrEmpty(_view.ActiveFilterString);
    }

    public abstract partial class BaseView : Component, ISupportInitialize
    {
        private GridControl _grid;
        public string Name { get; set; }
        public object Tag { get; set; }
        public string PaintStyleName { get; set; }
        public GridControl GridControl
        {
            get => _grid;
            set { if (_grid == value) return; _grid = value; if (value != null && value.MainView == null) value.MainView = this; else Bind(); }
        }
        public event EventHandler DoubleClick;
        public event EventHandler Click;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event KeyEventHandler KeyDown;
        internal void RaiseDoubleClick() => DoubleClick?.Invoke(this, EventArgs.Empty);
        internal void RaiseMouse(MouseEventArgs e, bool up) { if (up) { MouseUp?.Invoke(this, e); Click?.Invoke(this, EventArgs.Empty); } else MouseDown?.Invoke(this, e); }
        internal void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
        internal abstract void Bind();
        internal virtual void FormatCell(DataGridViewCellFormattingEventArgs e) { }
        internal virtual void RaiseCellValueChanged(DataGridViewCellEventArgs e) { }
        public abstract void RefreshData();
        public void BeginInit() { }
        public void EndInit() { }
        public virtual void BeginUpdate() { }
        public virtual void EndUpdate() { }
        /// <summary>
        /// LayoutChanged does nothing in this stub. In DevExpress it recalculates the view's layout
        /// and repaints.
        /// </summary>
        public void LayoutChanged() { }
    }

    /// <summary>The view's rows: a BindingSource over the grid control's DataSource and DataMember.</summary>
    public abstract class ColumnView : BaseView
    {
        protected readonly BindingSource Source = new BindingSource();
        private string _filter = string.Empty; private int _lastPosition = -1; private bool _binding;

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
            ActiveFilter = new ViewFilter(this);
            Source.PositionChanged += (s, e) => RaiseFocusChange();
            Source.ListChanged += (s, e) => { if (e.ListChangedType == ListChangedType.Reset) RaiseFocusChange(); };
        }

        public GridColumnCollection Columns { get; }
        public ViewFilter ActiveFilter { get; }
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event EventHandler ColumnFilterChanged;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;

        /// <summary>The list the view shows (for a DataSet and table name, the table's view).</summary>
        public object DataSource => Source.List;
        public int RowCount => Source.DataSource == null ? 0 : Source.Count;
        public int DataRowCount => RowCount;

        public int FocusedRowHandle
        {
            get => RowCount == 0 ? GridControl.InvalidRowHandle : Source.Position;
            set { if (value >= 0 && value < RowCount) Source.Position = value; }
        }

        public string ActiveFilterString
        {
            get => _filter;
            set
            {
                var v = value ?? string.Empty;
                if (v == _filter) return;
                _filter = v;
                ApplySortAndFilter();
                ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Changing ActiveFilterEnabled here does not reapply the filter until the next sort or
        /// filter change. In DevExpress, turning it off removes the filter at once.
        /// </summary>
        public bool ActiveFilterEnabled { get; set; } = true;

        private void RaiseFocusChange()
        {
            if (_binding) return;
            int now = RowCount == 0 ? GridControl.InvalidRowHandle : Source.Position;
            if (now == _lastPosition) return;
            int prev = _lastPosition;
            _lastPosition = now;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, now));
        }

        internal Type FieldType(string field)
        {
            if (string.IsNullOrEmpty(field) || Source.DataSource == null) return null;
            try { return Source.GetItemProperties(null)?.Find(field, true)?.PropertyType; } catch { return null; }
        }

        internal override void Bind()
        {
            var gc = GridControl;
            if (gc == null || gc.MainView != this) return;
            _binding = true;
            try
            {
                gc.Grid.DataSource = null;
                Source.DataSource = null;
                Source.DataMember = string.Empty;
                if (gc.DataSource != null)
                {
                    Source.DataSource = gc.DataSource;
                    if (!string.IsNullOrEmpty(gc.DataMember))
                    {
                        try { Source.DataMember = gc.DataMember; } catch { Source.DataMember = string.Empty; }
                    }
                }
                FillColumns();
                ApplySortAndFilter();
                gc.Grid.DataSource = Source;
                ApplyOptions();
            }
            finally { _binding = false; }
            RaiseFocusChange();
        }

        /// <summary>Keeps the columns of fields still present and unbound ones, and adds the new fields.</summary>
        private void FillColumns()
        {
            PropertyDescriptorCollection props = null;
            if (Source.DataSource != null) { try { props = Source.GetItemProperties(null); } catch { props = null; } }
            var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            if (props != null) foreach (PropertyDescriptor p in props) names.Add(p.Name);
            ((List<GridColumn>)Columns).RemoveAll(c => c.IsBound && !names.Contains(c.FieldName) || c.UnboundType == UnboundColumnType.Bound && !c.IsBound && names.Count > 0 && names.Contains(c.FieldName));
            if (props != null)
                foreach (PropertyDescriptor p in props)
                {
                    if (typeof(IList).IsAssignableFrom(p.PropertyType) && p.PropertyType != typeof(byte[])) continue;
                    var existing = Columns[p.Name];
                    if (existing != null) { existing.IsBound = true; existing.FieldType = p.PropertyType; continue; }
                    ((List<GridColumn>)Columns).Add(new GridColumn { FieldName = p.Name, Name = "col" + p.Name, View = this, IsBound = true, FieldType = p.PropertyType });
                }
            SyncGridColumns();
        }

        /// <summary>Rebuilds the Windows Forms columns from Columns.</summary>
        internal void SyncGridColumns()
        {
            var grid = GridControl?.Grid;
            if (grid == null) return;
            grid.Columns.Clear();
            foreach (var col in Columns)
            {
                DataGridViewColumn dc;
                var t = col.FieldType;
                if (col.ColumnEdit is RepositoryItemPictureEdit || t == typeof(byte[]) || (t != null && typeof(Image).IsAssignableFrom(t)))
                    dc = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom, DefaultCellStyle = { NullValue = null } };
                else if (t == typeof(bool) || col.ColumnEdit is RepositoryItemCheckEdit)
                    dc = new DataGridViewCheckBoxColumn();
                else dc = new DataGridViewTextBoxColumn();
                dc.Name = string.IsNullOrEmpty(col.Name) ? col.FieldName : col.Name;
                dc.DataPropertyName = col.IsBound ? col.FieldName : string.Empty;
                // Header clicks never sort in this stub, whereas in DevExpress clicking a header
                // sorts by that column unless sorting is disabled. Sorting here comes only from
                // SortOrder, ClearSorting and EndSort.
                dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                dc.Tag = col;
                col.GridViewColumn = dc;
                grid.Columns.Add(dc);
                col.Apply();
            }
        }

        /// <summary>Sorts by the columns given a sort order and filters with ActiveFilterString (DataView syntax).</summary>
        internal void ApplySortAndFilter()
        {
            // SortIndex only orders columns that already have a SortOrder, and setting SortIndex
            // alone does not sort as it does in DevExpress. Columns without a SortIndex keep the
            // order their SortOrder was set in: setting B before A gives "[B] ASC, [A] ASC".
            var sorts = Columns.Where(c => c.IsBound && c.SortOrder != ColumnSortOrder.None)
                .OrderBy(c => c.SortIndex >= 0 ? c.SortIndex : int.MaxValue).ThenBy(c => c.SortSequence)
                .Select(c => "[" + c.FieldName.Replace("]", "\\]") + "]" + (c.SortOrder == ColumnSortOrder.Descending ? " DESC" : " ASC"));
            string sort = string.Join(", ", sorts);
            // ActiveFilterString goes unchanged to DataView.RowFilter or BindingSource.Filter, so
            // it must use DataView expression syntax. DevExpress criteria functions such as
            // Contains() or StartsWith() are not parsed here.
            string filter = ActiveFilterEnabled ? _filter : string.Empty;
            if (Source.List is DataView view)
            {
                try { if (view.Sort != sort) view.Sort = sort; } catch { }
                try { if (view.RowFilter != filter) view.RowFilter = filter; } catch { try { view.RowFilter = OrTermsThatEvaluate(view, filter); } catch { } }
            }
            else if (Source.DataSource != null)
            {
                // A source that is not a DataView is sorted or filtered only if the BindingSource
                // reports support for it. A plain list or array stays unsorted and unfiltered,
                // unlike in DevExpress, which sorts and filters any list itself.
                try { if (Source.SupportsSorting) Source.Sort = sort.Length == 0 ? null : sort; } catch { }
                try { if (Source.SupportsFiltering) Source.Filter = filter.Length == 0 ? null : filter; } catch { }
            }
        }

        /// <summary>
        /// A grid filter treats a criterion that compares a column with a value of another type (an id
        /// with typed text) as false, where a DataView throws: keeps the OR terms the DataView can evaluate
        /// (none evaluating leaves the filter as it was).
        /// </summary>
        private static string OrTermsThatEvaluate(DataView view, string filter)
        {
            var kept = System.Text.RegularExpressions.Regex.Split(filter, @"\s+OR\s+")
                .Where(t => { try { view.Table.Select(t); return true; } catch { return false; } }).ToList();
            return kept.Count == 0 ? view.RowFilter : string.Join(" OR ", kept);
        }

        internal virtual void ApplyOptions() { }

        public override object GetRow(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount ? Source[rowHandle] : null;
        public DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as DataRowView)?.Row;
        public DataRow GetFocusedDataRow() => GetDataRow(FocusedRowHandle);
        public object GetFocusedRow() => GetRow(FocusedRowHandle);
        /// <summary>The row's index in DataSource (the list the view shows).</summary>
        public int GetDataSourceRowIndex(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount ? rowHandle : -1;
        /// <summary>
        /// Row handles here are positions in the sorted, filtered list, so GetRowHandle and
        /// GetDataSourceRowIndex return the index unchanged. In DevExpress they translate between
        /// the view's row order and the unsorted data source.
        /// </summary>
        public int GetRowHandle(int dataSourceIndex) => dataSourceIndex >= 0 && dataSourceIndex < RowCount ? dataSourceIndex : GridControl.InvalidRowHandle;
        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount;

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var row = GetRow(rowHandle);
            if (row == null || string.IsNullOrEmpty(fieldName)) return null;
            if (row is DataRowView drv) return drv.Row.Table.Columns.Contains(fieldName) ? drv[fieldName] : null;
            return TypeDescriptor.GetProperties(row).Find(fieldName, true)?.GetValue(row);
        }
        public object GetRowCellValue(int rowHandle, GridColumn column) => GetRowCellValue(rowHandle, column?.FieldName);
        /// <summary>Ends editing the cell; the stand-in's cells are edited in place.</summary>
        public void CloseEditor() { }
        /// <summary>
        /// Display text is the value converted with the current culture. Neither the column's
        /// DisplayFormat nor the CustomColumnDisplayText event is applied, unlike in DevExpress.
        /// </summary>
        public string GetRowCellDisplayText(int rowHandle, string fieldName) => Convert.ToString(GetRowCellValue(rowHandle, fieldName), CultureInfo.CurrentCulture);
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) => GetRowCellDisplayText(rowHandle, column?.FieldName);
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);
        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(FocusedRowHandle, column);
        public string GetFocusedRowCellDisplayText(string fieldName) => GetRowCellDisplayText(FocusedRowHandle, fieldName);

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            var row = GetRow(rowHandle);
            if (row == null) return;
            if (row is DataRowView drv) { drv[fieldName] = value ?? DBNull.Value; }
            else TypeDescriptor.GetProperties(row).Find(fieldName, true)?.SetValue(row, value);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, Columns[fieldName], value));
        }
        public void SetRowCellValue(int rowHandle, GridColumn column, object value) => SetRowCellValue(rowHandle, column?.FieldName, value);
        public void SetFocusedRowCellValue(string fieldName, object value) => SetRowCellValue(FocusedRowHandle, fieldName, value);
        public void SetFocusedRowCellValue(GridColumn column, object value) => SetRowCellValue(FocusedRowHandle, column, value);

        public void MoveFirst() { if (RowCount > 0) Source.Position = 0; }
        public void MoveLast() { if (RowCount > 0) Source.Position = RowCount - 1; }
        public void MoveNext() { if (Source.Position < RowCount - 1) Source.Position++; }
        public void MovePrev() { if (Source.Position > 0) Source.Position--; }
        public void MoveBy(int delta) => FocusedRowHandle = Math.Max(0, Math.Min(RowCount - 1, Source.Position + delta));
        public void SelectRow(int rowHandle) => FocusedRowHandle = rowHandle;
        public void ClearSorting() { foreach (var c in Columns) c.SortOrder = ColumnSortOrder.None; ApplySortAndFilter(); }
        public void BeginSort() { }
        public void EndSort() => ApplySortAndFilter();
        public void ClearColumnsFilter() => ActiveFilterString = string.Empty;
        /// <summary>
        /// PopulateColumns rebinds and keeps the existing columns, with their settings, for fields
        /// still present. DevExpress clears the collection and creates fresh columns.
        /// </summary>
        public void PopulateColumnsFromSource() => Bind();
        public void PopulateColumns() => Bind();
        public void DeleteRow(int rowHandle) { if (rowHandle >= 0 && rowHandle < RowCount) Source.RemoveAt(rowHandle); }
        /// <summary>
        /// Only the focused row is deleted, where DevExpress deletes every selected row.
        /// </summary>
        public void DeleteSelectedRows() => DeleteRow(FocusedRowHandle);
        public override void RefreshData() { Source.ResetBindings(false); GridControl?.Grid.Invalidate(); }

        internal override void RaiseCellValueChanged(DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var col = GridControl.Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, col, GridControl.Grid[e.ColumnIndex, e.RowIndex].Value));
        }

        /// <summary>Unbound columns get their values from CustomUnboundColumnData.</summary>
        internal override void FormatCell(DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            if (!(GridControl.Grid.Columns[e.ColumnIndex].Tag is GridColumn col) || col.IsBound) return;
            var args = new CustomColumnDataEventArgs(col, e.RowIndex, GetRow(e.RowIndex), true, null);
            CustomUnboundColumnData?.Invoke(this, args);
            if (args.Value is byte[] bytes && GridControl.Grid.Columns[e.ColumnIndex] is DataGridViewImageColumn)
            {
                try { args.Value = Image.FromStream(new System.IO.MemoryStream(bytes)); } catch { args.Value = null; }
            }
            e.Value = args.Value;
            e.FormattingApplied = true;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    [Flags] public enum ScrollStyleFlags { None = 0, LiveVertScroll = 1, LiveHorzScroll = 2, Default = 3 }
    public enum NewItemRowPosition { None, Top, Bottom }

    public class GridOptionsBase
    {
        internal event EventHandler Changed;
        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    public class GridOptionsView : GridOptionsBase
    {
        private bool _autoWidth = true, _headers = true, _indicator = true, _odd, _even;
        public bool ShowGroupPanel { get; set; } = true;
        public bool EnableAppearanceOddRow { get => _odd; set { _odd = value; OnChanged(); } }
        public bool EnableAppearanceEvenRow { get => _even; set { _even = value; OnChanged(); } }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ColumnAutoWidth { get => _autoWidth; set { _autoWidth = value; OnChanged(); } }
        public bool ShowColumnHeaders { get => _headers; set { _headers = value; OnChanged(); } }
        public bool ShowIndicator { get => _indicator; set { _indicator = value; OnChanged(); } }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowHorizontalLines { get; set; } = true;
        public bool ShowVerticalLines { get; set; } = true;
        public bool RowAutoHeight { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public DevExpress.XtraEditors.Controls.ShowButtonModeEnum ShowButtonMode { get; set; }
    }

    public class GridOptionsBehavior : GridOptionsBase
    {
        private bool _editable = true, _readOnly;
        public bool Editable { get => _editable; set { _editable = value; OnChanged(); } }
        public bool ReadOnly { get => _readOnly; set { _readOnly = value; OnChanged(); } }
        public EditorShowMode EditorShowMode { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool AllowAddRows { get; set; }
        public bool AllowDeleteRows { get; set; }
    }

    public class GridOptionsCustomization : GridOptionsBase
    {
        public bool AllowGroup { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
    }

    public class GridOptionsFilter : GridOptionsBase
    {
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
    }

    public class GridOptionsSelection : GridOptionsBase
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
    }

    public class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
    }

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public bool Handled { get; set; }
    }
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public partial class GridView : ColumnView
    {
        private int _rowHeight = -1;
        public GridView()
        {
            EventHandler apply = (s, e) => ApplyOptions();
            OptionsView.Changed += apply;
            OptionsBehavior.Changed += apply;
            Appearance.OddRow.Changed += apply;
            Appearance.EvenRow.Changed += apply;
            Appearance.Row.Changed += apply;
        }
        public GridView(GridControl grid) : this() { GridControl = grid; }

        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; }
        public ScrollStyleFlags ScrollStyle { get; set; }
        public string GroupPanelText { get; set; }
        public int RowHeight { get => _rowHeight; set { _rowHeight = value; ApplyOptions(); } }
        public event RowClickEventHandler RowClick;

        internal override void ApplyOptions()
        {
            var grid = GridControl?.Grid;
            if (grid == null) return;
            grid.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
            grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            Color odd = Appearance.OddRow.BackColor, even = Appearance.EvenRow.BackColor, row = Appearance.Row.BackColor;
            if (!row.IsEmpty && row.A == 255) grid.RowsDefaultCellStyle.BackColor = row;
            if (OptionsView.EnableAppearanceEvenRow && !even.IsEmpty && even.A == 255) grid.RowsDefaultCellStyle.BackColor = even;
            if (OptionsView.EnableAppearanceOddRow && !odd.IsEmpty && odd.A == 255) grid.AlternatingRowsDefaultCellStyle.BackColor = odd;
            if (_rowHeight > 0)
            {
                grid.RowTemplate.Height = _rowHeight;
                foreach (DataGridViewRow r in grid.Rows) r.Height = _rowHeight;
            }
        }

        public void BestFitColumns()
        {
            var grid = GridControl?.Grid;
            if (grid == null || OptionsView.ColumnAutoWidth) return;
            grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }

        public GridHitInfo CalcHitInfo(Point pt)
        {
            var info = new GridHitInfo();
            var grid = GridControl?.Grid;
            if (grid == null) return info;
            var h = grid.HitTest(pt.X, pt.Y);
            info.RowHandle = h.RowIndex;
            info.Column = h.ColumnIndex >= 0 ? grid.Columns[h.ColumnIndex].Tag as GridColumn : null;
            switch (h.Type)
            {
                case DataGridViewHitTestType.Cell: info.HitTest = GridHitTest.RowCell; break;
                case DataGridViewHitTestType.ColumnHeader: info.HitTest = GridHitTest.Column; break;
                case DataGridViewHitTestType.RowHeader: info.HitTest = GridHitTest.RowIndicator; break;
                case DataGridViewHitTestType.None: info.HitTest = GridHitTest.EmptyRow; info.RowHandle = GridControl.InvalidRowHandle; break;
                default: info.HitTest = GridHitTest.None; break;
            }
            return info;
        }
        public GridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));

        internal void RaiseRowClick(MouseEventArgs e, int row) => RowClick?.Invoke(this, new RowClickEventArgs(e, row));
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Row, RowCell, RowIndicator, Column, ColumnButton, ColumnFilterButton, ColumnPanel, FilterPanel, FilterPanelCloseButton, EmptyRow, GroupPanel, Footer }

    public class GridHitInfo
    {
        public GridHitTest HitTest { get; internal set; }
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public bool InRow => HitTest == GridHitTest.Row || HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator;
        public bool InRowCell => HitTest == GridHitTest.RowCell;
        public bool InColumn => HitTest == GridHitTest.Column;
        public bool InColumnPanel => HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnPanel;
        public bool InFilterPanel => HitTest == GridHitTest.FilterPanel || HitTest == GridHitTest.FilterPanelCloseButton;
        /// <summary>
        /// IsValid is true for every point in this stub, including points outside the grid, for
        /// which DevExpress reports false.
        /// </summary>
        public bool IsValid => true;
        /// <summary>A row of data (the stand-in's grid shows no group rows).</summary>
        public bool InDataRow => InRow;
        public bool InGroupRow => false;
    }
}
