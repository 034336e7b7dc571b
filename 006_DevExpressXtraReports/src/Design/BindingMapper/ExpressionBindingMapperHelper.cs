/*
 * Lists one row per expression binding of a report control and marks each row valid only when
 * every column the expression names resolves through the data context and every parameter it names
 * exists in the report. RepositoryItemDropDownEdit hosts a single binding picker inside a popup
 * editor on a tree list. Opening the popup starts the picker on the focused row's current binding,
 * and closing it writes a changed binding back to that row. Both handlers find the edited row
 * through the parent tree list's focused node, so focus must stay on the edited row while the
 * popup is open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.Data.Browsing;
using DevExpress.Data.Browsing.Design;
using DevExpress.Data.Native;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Native.Data;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraReports.Design.BindingMapper {
    public class ExpressionBindingMapperHelper : BindingMapperHelper {
        public ExpressionBindingMapperHelper(XtraReport report)
            : base(report) {
        }
        /// <summary>
        /// The control name and the report's effective data source are read once and shared by all
        /// bindings. Every expression is checked against the report's DataMember. A control without
        /// expression bindings yields an empty array.
        /// </summary>
        protected override BindingMapInfo[] GetBindingMapInfos(XRControl control, XRDataContextBase dataContext) {
            string controlName = GetControlName(control);
            List<BindingMapInfo> rowInfo = new List<BindingMapInfo>();
            object dataSource = control.Report.GetEffectiveDataSource();
            foreach(var binding in control.ExpressionBindings) {
                bool isValid = IsValidExpression(dataContext, dataSource, control.Report.DataMember, binding.Expression);
                string propertyName = GetPropertyName(control, binding.PropertyName);
                rowInfo.Add(new ExpressionMapInfo(controlName, propertyName, binding, isValid, control, serviceProvider));
            }
            return rowInfo.ToArray();
        }
        /// <summary>
        /// Returns false at the first unresolved column or unknown parameter. Columns are checked
        /// before parameters, and an expression naming neither is valid.
        /// </summary>
        private bool IsValidExpression(XRDataContextBase dataContext, object dataSource, string dataMember, string expression) {
            CriteriaNameExtractor expressionNameExtractor = new CriteriaNameExtractor(expression);
            var columnNames = expressionNameExtractor.GetColumnNames();
            foreach(string column in columnNames) {
                // A column is first tried relative to the report's data member, for example
                // "Orders" and "Total" give "Orders.Total". Failing that, the bare column path is
                // tried, so a path that already starts from the data source root also passes.
                DataBrowser browser = dataContext.GetDataBrowser(dataSource, BindingHelper.JoinStrings(".", dataMember, column), true);
                if(browser == null) {
                    browser = dataContext.GetDataBrowser(dataSource, column, true);
                    if(browser == null)
                        return false;
                }
            }
            var paramNames = expressionNameExtractor.GetParameterNames();
            foreach(string param in paramNames) {
                // Parameters are matched by name against the report's Parameters collection.
                if(report.Parameters.GetByName(param) == null)
                    return false;
            }
            return true;
        }
    }
    /// <summary>
    /// The item owns the picker it is given and disposes it with itself. onValueChanged runs only
    /// when a closed popup changed the row's binding.
    /// </summary>
    class RepositoryItemDropDownEdit : RepositoryItemPopupContainerEdit {
        readonly Action onValueChanged;
        DesignTreeListBindingPicker picker;
        IServiceProvider serviceProvider;

        public RepositoryItemDropDownEdit(IServiceProvider serviceProvider, DesignTreeListBindingPicker picker, Action onValueChanged) {
            this.serviceProvider = serviceProvider;
            this.picker = picker;
            this.onValueChanged = onValueChanged;
            this.AllowFocused = false;
            this.PopupControl = new PopupContainerControl();
            // The popup takes the picker's current size before the picker is docked to fill it.
            this.PopupControl.Size = picker.Size;
            picker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PopupControl.Controls.Add(picker);
            this.QueryPopUp += OnQueryPopUp;
            this.Closed += OnClosed;

        }

        void OnClosed(object sender, ClosedEventArgs e) {
            PopupContainerEdit control = (PopupContainerEdit)sender;
            DesignBindingMapInfo rowInfo = GetEditRow(control.Parent as TreeList);
            // object.Equals keeps an unchanged pick from marking the editor modified or raising
            // the callback.
            if(!object.Equals(rowInfo.DesignBinding, picker.SelectedBinding)) {
                rowInfo.DesignBinding = picker.SelectedBinding;
                control.IsModified = true;
                onValueChanged();
            }
        }
        void OnQueryPopUp(object sender, CancelEventArgs e) {
            PopupContainerEdit control = (PopupContainerEdit)sender;
            DesignBindingMapInfo rowInfo = GetEditRow(control.Parent as TreeList);
            // The picker is restarted on every open with the current data source collection.
            // Without the provider service it is not restarted.
            IDataSourceCollectionProvider collectionProvider = (IDataSourceCollectionProvider)serviceProvider.GetService(typeof(IDataSourceCollectionProvider));
            if(collectionProvider != null) {
                picker.Start(collectionProvider.GetDataSourceCollection(null), new PopupEditorService(control, serviceProvider), rowInfo.DesignBinding);
            }
        }
        static DesignBindingMapInfo GetEditRow(TreeList treeList) {
            if(treeList == null)
                return null;
            // Yields null when the editor is not inside a tree list or the focused record is not a
            // DesignBindingMapInfo.
            return treeList.GetDataRecordByNode(treeList.FocusedNode) as DesignBindingMapInfo;
        }
        protected override void Dispose(bool disposing) {
            if(disposing) {
                // Handlers are detached before the owned picker is disposed.
                this.QueryPopUp -= OnQueryPopUp;
                this.Closed -= OnClosed;
                picker.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
