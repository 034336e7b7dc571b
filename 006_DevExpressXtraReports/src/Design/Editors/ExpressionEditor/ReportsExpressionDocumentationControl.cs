/*
 * Side panel of the report expression editor. It adds two views to the base documentation control:
 * a field picker over the data source and report parameters, and a tree of report controls.
 * Initialize(DataPair) must be called to fill the field picker. Double-clicking a field or
 * selecting a report control passes its data member through DataMemberInserting, where a
 * subscriber may rewrite it, and then hands it to OnElementSelected for insertion into the editor.
 * Category changes switch which tree is shown and resize the layout. The "Parameters" item group
 * is dropped from the base lists, while the report's parameters data source is added to the field
 * picker.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Browsing;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.Data.Utils;
using DevExpress.DataAccess.Native.ExpressionEditor;
using DevExpress.DataAccess.UI.ExpressionEditor;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Native;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor {
    [DXToolboxItem(false)]
    public class ReportsExpressionDocumentationControl : ExpressionDocumentationControl, IReportsExpressionDocumentationControlView {
        readonly ExpressionFieldNamePickerServices expressionFieldNamePickerServices;
        readonly ExpressionFieldNamePicker expressionFieldNamePicker;

        readonly XRControlTreeView reportItemsTreeView;
        readonly XRControlTreeViewExpressionController reportItemsController;
        readonly IDisplayNamePropertyContainer displayNamePropertyContainer;
        readonly IReportsExpressionEditorControlView expressionEditorView;
        readonly XtraReport report;
        readonly ExpressionEditorSettings settings;
        readonly IDataBindingService dataBindingService;

        /// <summary>
        /// Localized once at construction and compared by value with the category names passed to
        /// GetEditForCategory and OnTreeListCategoryChanged.
        /// </summary>
        readonly string fieldsCategory = ReportStringId.PropertyGridData_Fields.GetString();
        readonly string reportItemsCategory = ReportStringId.ExpressionEditor_Category_ReportItems.GetString();
        readonly string valuesCategory = ReportStringId.ExpressionEditor_Category_Values.GetString();

        /// <summary>
        /// Only the first two services are checked for null; the remaining arguments are stored and
        /// used as given.
        /// </summary>
        public ReportsExpressionDocumentationControl(
            ExpressionFieldNamePickerServices expressionFieldNamePickerServices,
            IDisplayNamePropertyContainer displayNamePropertyContainer,
            IExpressionEditorColorProvider expressionEditorColorProvider,
            IReportsExpressionEditorControlView expressionEditorView,
            XtraReport report,
            ExpressionEditorSettings settings,
            IDataBindingService dataBindingService) : base(expressionEditorColorProvider) {
            Guard.ArgumentNotNull(expressionFieldNamePickerServices, "expressionFieldNamePickerServices");
            Guard.ArgumentNotNull(displayNamePropertyContainer, "displayNamePropertyContainer");
            this.expressionFieldNamePickerServices = expressionFieldNamePickerServices;
            this.displayNamePropertyContainer = displayNamePropertyContainer;
            this.expressionEditorView = expressionEditorView;
            this.report = report;
            this.settings = settings;

            // Passed to the report-items controller's Start below.
            var typeDescriptorContext = expressionFieldNamePickerServices.ServiceProvider.GetService<ITypeDescriptorContext>();
            this.dataBindingService = dataBindingService;

            expressionFieldNamePicker = new ExpressionFieldNamePicker(new DataContextOptions(true, true)) {
                AddNoneNode = false,
                BorderStyle = XtraEditors.Controls.BorderStyles.Simple,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };
            ConfigureTreeView(expressionFieldNamePicker);
            // Both handlers, plus the controller's EditValueChanging, are detached in Dispose.
            expressionFieldNamePicker.MouseDoubleClick += ExpressionFieldNamePicker_MouseDoubleClick;
            expressionFieldNamePicker.FocusedNodeChanged += ExpressionFieldNamePicker_FocusedNodeChanged;
            Controls.Add(expressionFieldNamePicker);

            reportItemsTreeView = new XRControlTreeView(expressionFieldNamePickerServices.ServiceProvider);
            ConfigureTreeView(reportItemsTreeView);
            Controls.Add(reportItemsTreeView);
            reportItemsController = new XRControlTreeViewExpressionController(expressionFieldNamePickerServices.ServiceProvider) {
                AddNoneNode = false
            };
            reportItemsController.EditValueChanging += ReportItemsTreeViewController_EditValueChanging;
            // The controller captures the tree before Start, so Start fills this tree view with
            // the report's controls.
            reportItemsController.CaptureTreeList(reportItemsTreeView);
            reportItemsController.Start(typeDescriptorContext, report);
            treeListCategories.OptionsNavigation.UseTabKey = false;
            description.Options.VerticalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Auto;
        }

        /// <summary>
        /// In ExpressionsAdvanced mode the member is dropped, so a pair (source, "Customers")
        /// becomes (source, "") and the picker starts at the source's root. The data source is
        /// skipped when settings.HideDataSource is set or Source is null, and then dataMember stays
        /// empty. The parameters data source is appended with an empty member only when the report
        /// has at least one parameter, so the picker may start with an empty list.
        /// </summary>
        public void Initialize(DataPair dataPair) {
            if(dataBindingService.Mode == DataBindingMode.ExpressionsAdvanced) {
                dataPair = new DataPair(dataPair.Source, string.Empty);
            }
            string dataMember = string.Empty;
            var pairList = new Collection<DevExpress.XtraPrinting.Native.Pair<object, string>>();
            if(!settings.HideDataSource && dataPair.Source != null) {
                pairList.Add(new DevExpress.XtraPrinting.Native.Pair<object, string>(dataPair.Source, dataPair.Member));
                dataMember = dataPair.Member;
            }
            if(report != null && report.Parameters.Count > 0) {
                pairList.Add(new DevExpress.XtraPrinting.Native.Pair<object, string>(report.ParametersDataSource, ""));
            }
            expressionFieldNamePicker.Start(pairList, expressionFieldNamePickerServices.ServiceProvider, dataMember);
        }

        public event EventHandler<DataMemberInsertingEventArgs> DataMemberInserting;

        /// <summary>
        /// Fields and report items get the custom trees; any other category falls back to the base
        /// control.
        /// </summary>
        protected override Control GetEditForCategory(string category) {
            if(category == fieldsCategory) {
                return expressionFieldNamePicker;
            }
            if(category == reportItemsCategory) {
                return reportItemsTreeView;
            }
            return base.GetEditForCategory(category);
        }

        /// <summary>
        /// Each change first restores the default layout: description visible and list and search
        /// at one column each. The fields category then shows the picker's selected node. Report
        /// items and values hide the description and widen list and search to two columns. Every
        /// other category uses the base focused-node description.
        /// </summary>
        protected override void OnTreeListCategoryChanged(string newCategory) {
            base.OnTreeListCategoryChanged(newCategory);
            layoutItemDescription.Visibility = LayoutVisibility.Always;
            layoutItemItemList.OptionsTableLayoutItem.ColumnSpan = 1;
            layoutItemSearch.OptionsTableLayoutItem.ColumnSpan = 1;
            if(newCategory == fieldsCategory) {
                UpdateDescription(expressionFieldNamePicker.SelectedNode);
                return;
            }
            if(newCategory == reportItemsCategory || newCategory == valuesCategory) {
                UpdateDescription(null);
                layoutItemDescription.Visibility = LayoutVisibility.Never;
                layoutItemItemList.OptionsTableLayoutItem.ColumnSpan = 2;
                layoutItemSearch.OptionsTableLayoutItem.ColumnSpan = 2;
                return;
            }
            OnItemsTreeListFocusedNodeChanged();
        }

        /// <summary>
        /// Groups keyed "Parameters" are removed, and the remaining items are regrouped by each
        /// item's own Category before reaching the base.
        /// </summary>
        public override void Initialize(IEnumerable<FunctionInfo> functions, ILookup<string, ItemInfoBase> items) {
            ILookup<string, ItemInfoBase> itemsWithoutParameters = items.Where(x => x.Key != "Parameters").SelectMany(x => x).ToLookup(x => x.Category);
            base.Initialize(functions, itemsWithoutParameters);
        }

        protected override void Dispose(bool disposing) {
            if(disposing) {
                expressionFieldNamePicker.MouseDoubleClick -= ExpressionFieldNamePicker_MouseDoubleClick;
                expressionFieldNamePicker.FocusedNodeChanged -= ExpressionFieldNamePicker_FocusedNodeChanged;
                reportItemsController.EditValueChanging -= ReportItemsTreeViewController_EditValueChanging;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Clicks on empty space or on a data source node are ignored. An empty selected member
        /// inserts nothing. Fields are inserted without a trailing dot and are not marked as
        /// handler inserts.
        /// </summary>
        void ExpressionFieldNamePicker_MouseDoubleClick(object sender, MouseEventArgs e) {
            var item = expressionFieldNamePicker.CalcHitInfo(e.Location).Node;
            if(item == null || (item is DataSourceListNode)) return;
            string dataMember = expressionFieldNamePicker.GetSelectedDataMember();
            if(!string.IsNullOrEmpty(dataMember))
                AddNewDataMember(dataMember, false, false);
        }

        /// <summary>
        /// The report itself is named "Report", other controls by Name. The member is inserted with
        /// a trailing dot and the autocomplete popup is opened, so the user can pick a member of
        /// that control next. The CancelEventArgs is never cancelled.
        /// </summary>
        void ReportItemsTreeViewController_EditValueChanging(object sender, CancelEventArgs e) {
            var treeListController = (XRControlTreeViewController)sender;
            XRControl control = treeListController.EditValue;
            if (control == null)
                return;
            string controlName = control is XtraReport ? "Report" : control.Name;
            AddNewDataMember(EmbeddedFieldsHelper.GetDataMember("ReportItems", controlName), true, true);
            expressionEditorView.ShowAutoCompletePopup();
        }

        /// <summary>
        /// Subscribers may replace args.DataMember; whatever they leave is used. With addDot, a
        /// returned "X" becomes "X." before being passed to OnElementSelected.
        /// </summary>
        void AddNewDataMember(string dataMember, bool isHandler, bool addDot) {
            var args = new DataMemberInsertingEventArgs(dataMember, isHandler);
            RaiseDataMemberInserting(args);
            string dataMemberWithDot = args.DataMember;
            if(addDot) {
                dataMemberWithDot += ".";
            }
            OnElementSelected(new IntelliElementSelectedEventArgs(dataMemberWithDot));
        }

        /// <summary>
        /// With no subscribers the data member passes through unchanged.
        /// </summary>
        void RaiseDataMemberInserting(DataMemberInsertingEventArgs args) {
            if(DataMemberInserting != null) {
                DataMemberInserting(this, args);
            }
        }

        void ExpressionFieldNamePicker_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) {
            UpdateDescription(e.Node);
        }

        void UpdateDescription(TreeListNode node) {
            description.Text = ExpressionEditorFieldListDescriptionGenerator.GenerateDescription(node);
        }

        /// <summary>
        /// Tab is not used for tree navigation, so it moves focus out of the tree. Extended filter
        /// mode is set alongside enabling filtering.
        /// </summary>
        static void ConfigureTreeView(TreeList treeList) {
            treeList.Columns[0].Caption = "Caption";
            treeList.OptionsBehavior.EnableFiltering = true;
            treeList.OptionsFilter.FilterMode = FilterMode.Extended;
            treeList.OptionsNavigation.UseTabKey = false;
        }
    }
}
