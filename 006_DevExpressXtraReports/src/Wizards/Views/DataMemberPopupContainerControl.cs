/*
 * A popup that lets the user pick a data member from a tree of a data source's fields, for an
 * editor that may sit in a grid cell. SetDataSource fills the tree, passing a data member to the
 * pick manager so the top level can be narrowed to it. When the tree gets focus, it selects the
 * node matching the editor's current text. Clicking a leaf node writes its data member into the
 * focused grid row's "Value" cell, or else into the owning editor.
 */
using System;
using System.Linq;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.Native;

using DevExpress.XtraReports.Wizards.Templates;

namespace DevExpress.XtraReports.Wizards.Views
{
    class DataMemberPopupContainerControl : PopupContainerControl
    {
        /// <summary>
        /// Kept so the focus handler can find the node that matches the current edit value.
        /// </summary>
        object dataSource;
        TemplateDataSourceNativeTreeList dataSourceTreeList = new TemplateDataSourceNativeTreeList();
        public DataMemberPopupContainerControl()
        {
            this.Controls.Add(dataSourceTreeList);
            dataSourceTreeList.Dock = System.Windows.Forms.DockStyle.Fill;
            dataSourceTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            dataSourceTreeList.OptionsBehavior.Editable = false;
            dataSourceTreeList.ShowParametersNode = true;
            dataSourceTreeList.Click += new EventHandler(designBindingTreeList_Click);
            dataSourceTreeList.GotFocus += designBindingTreeList_GotFocus;
        }
        public void SetDataSource(object dataSource, string dataSourceName, string dataMember)
        {
            this.dataSource = dataSource;
            dataSourceTreeList.SetDataSource(dataSource, dataSourceName, dataMember, true);
        }
        void designBindingTreeList_GotFocus(object sender, EventArgs e)
        {
            // Cleared first so an empty edit value leaves the none node selected rather than an
            // earlier choice.
            dataSourceTreeList.SelectNoneNode();
            string editValue = this.OwnerEdit.EditValue as string;
            if(!string.IsNullOrEmpty(editValue))
            {
                dataSourceTreeList.SelectDataMemberNode(dataSource, editValue);
            }
        }
        void designBindingTreeList_Click(object sender, EventArgs e)
        {
            // Only nodes without children are taken, so clicking a node that has children does
            // nothing.
            if (dataSourceTreeList.DataMemberNode != null && dataSourceTreeList.DataMemberNode.Nodes.Count == 0)
            {
                // An in-place grid editor has the GridControl as its parent; otherwise the popup's
                // editor stands alone.
                GridControl gridControl = OwnerEdit.Parent as GridControl;
                GridView gridView = gridControl == null ? null : gridControl.MainView as GridView;
                if (gridView != null)
                {
                    gridView.SetRowCellValue(gridView.FocusedRowHandle, "Value", dataSourceTreeList.DataMemberNode.DataMember);
                    var row = gridView.GetRow(gridView.FocusedRowHandle) as TemplateField;
                    // A non-empty data member marks the row as a binding, and an empty one clears
                    // that flag.
                    if (row != null)
                        row.IsBindingValue = !string.IsNullOrEmpty(dataSourceTreeList.DataMemberNode.DataMember);
                    gridView.CloseEditor();
                }
                else {
                    OwnerEdit.EditValue = dataSourceTreeList.DataMemberNode.DataMember;
                    if (OwnerEdit != null)
                        OwnerEdit.ClosePopup();
                }
            }
        }
    }
    class TemplateDataSourceNativeTreeList : DataSourceNativeTreeList
    {
        public TemplateDataSourceNativeTreeList()
            : base(new TemplateTreeListPickManager())
        {
        }
        public void SetDataSource(object dataSource, string dataSourceName, string dataMember, bool addNoneNode)
        {
            ((TemplateTreeListPickManager)PickManager).DataMember = dataMember;
            Stop();
            this.BeginUpdate();
            // Wrapping the source in a one-element array makes it the single root node.
            PickManager.FillContent(Nodes, new object[] { dataSource }, addNoneNode);
            this.EndUpdate();
            Start();
            // The root node is renamed to the display name passed in, replacing its default text.
            if (Nodes.FirstNode != null)
            {
                Nodes.FirstNode.Text = dataSourceName;
                RefreshNode(Nodes.FirstNode);
            }
        }
    }
    class TemplateTreeListPickManager : TreeListPickManager
    {
        public string DataMember { get; set; }
        protected override void AddChildNodes(System.Collections.Generic.IList<DevExpress.Data.Browsing.Design.IPropertyDescriptor> properties, object dataSource, string dataMember, System.Collections.IList nodes)
        {
            // The filter applies only at the top level, where the member path is empty. For
            // example, with DataMember "Orders" only the "Orders" property appears under the root,
            // while deeper levels list every property.
            if (!string.IsNullOrEmpty(DataMember) && string.IsNullOrEmpty(dataMember))
                base.AddChildNodes(GetFilteredProperties(properties), dataSource, dataMember, nodes);
            else base.AddChildNodes(properties, dataSource, dataMember, nodes);
        }
        System.Collections.Generic.IList<DevExpress.Data.Browsing.Design.IPropertyDescriptor> GetFilteredProperties(System.Collections.Generic.IList<DevExpress.Data.Browsing.Design.IPropertyDescriptor> properties)
        {
            // Names must match exactly, and a name with no match leaves the top level empty.
            return properties.Where(x => x.Name == DataMember).ToList();
        }
    }
}
