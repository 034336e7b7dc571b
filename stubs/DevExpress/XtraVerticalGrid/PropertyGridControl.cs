// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The property grid control and its rows (a field name, caption, expanded state and child rows each).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public class PropertyGridControl : Control, IServiceProvider
    {
        private object[] _selected = new object[0];
        private PropertyGridView _view;
        public object SelectedObject { get => _selected.FirstOrDefault(); set => SelectedObjects = value == null ? null : new[] { value }; }
        public object[] SelectedObjects { get => _selected; set { _selected = value ?? new object[0]; DataSourceChanged?.Invoke(this, EventArgs.Empty); } }
        public VGridRows Rows { get; } = new VGridRows();
        public PropertyGridOptionsView OptionsView { get; } = new PropertyGridOptionsView();
        public PropertyGridOptionsBehavior OptionsBehavior { get; } = new PropertyGridOptionsBehavior();
        public TabCollection Tabs { get; } = new TabCollection();
        public Tab SelectedTab { get; set; }
        public PropertyGridViewInfo ViewInfo { get; } = new PropertyGridViewInfo();
        /// <summary>The open in-place editor; the stand-in opens none.</summary>
        public Control ActiveEditor => null;
        public bool IsClassic => _view == PropertyGridView.Classic;
        public PropertyGridView ActiveViewType
        {
            get => _view;
            set { if (_view == value) return; _view = value; ActiveViewTypeChanged?.Invoke(this, EventArgs.Empty); }
        }
        public event EventHandler ActiveViewTypeChanged;
        public event EventHandler DataSourceChanged;
        public event CustomPropertyDescriptorsEventHandler CustomPropertyDescriptors;
        public event PopupMenuShowingEventHandler RowBrickMenuShowing;
        public event CustomDrawRowBrickEventHandler CustomDrawRowBrick;
        public event CustomDrawRowValueCellEventHandler CustomDrawRowValueCell;
        public event GetCustomRowCellEditEventHandler CustomRecordCellEdit;
        /// <summary>What is at the point; the stand-in draws no tabs, so none is hit.</summary>
        public PropertyGridHitInfo CalcHitInfo(Point pt) => new PropertyGridHitInfo();
        object IServiceProvider.GetService(Type serviceType) => GetService(serviceType);

        /// <summary>The context of the selected object's properties: the object, with the grid's services.</summary>
        class RowContext : ITypeDescriptorContext
        {
            readonly IServiceProvider grid;
            public RowContext(IServiceProvider grid, object instance) { this.grid = grid; Instance = instance; }
            public IContainer Container => (Instance as IComponent)?.Site?.Container;
            public object Instance { get; }
            public PropertyDescriptor PropertyDescriptor => null;
            public object GetService(Type serviceType) => grid.GetService(serviceType);
            public void OnComponentChanged() { }
            public bool OnComponentChanging() => true;
        }
        public void BeginUpdate() => SuspendLayout();
        public void EndUpdate() => ResumeLayout();
        /// <summary>Rebuilds the rows: one per browsable property of the selected object, as the CustomPropertyDescriptors handlers leave them.</summary>
        public void RetrieveFields()
        {
            Rows.Clear();
            if (SelectedObject == null) return;
            var e = new CustomPropertyDescriptorsEventArgs(new RowContext(this, SelectedObject), SelectedObject, TypeDescriptor.GetProperties(SelectedObject));
            CustomPropertyDescriptors?.Invoke(this, e);
            foreach (PropertyDescriptor p in e.Properties)
                if (p.IsBrowsable) { var row = new EditorRow(); row.Properties.FieldName = p.Name; row.Properties.Caption = p.DisplayName; Rows.Add(row); }
        }
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class VGridRows : Collection<BaseRow> { }

    public class RowProperties
    {
        public string FieldName { get; set; }
        public string Caption { get; set; }
    }

    public class BaseRow
    {
        public RowProperties Properties { get; } = new RowProperties();
        public bool Expanded { get; set; }
        public VGridRows ChildRows { get; } = new VGridRows();
        /// <summary>The properties of this row or of a child row with the field name (null when none has it).</summary>
        public RowProperties GetRowProperties(string fieldName)
        {
            if (Properties.FieldName == fieldName) return Properties;
            foreach (var r in ChildRows) { var p = r.GetRowProperties(fieldName); if (p != null) return p; }
            return null;
        }
    }

    public class EditorRow : BaseRow { }
    public class PGridContainerEditorRow : EditorRow { }
}
