/*
 * A wizard page that lets the user choose a master-detail query and build grouping levels from its
 * columns: a list of available columns on the left, a tree of grouping levels on the right, and
 * buttons between them. The view keeps no grouping state of its own. Button clicks, double-clicks,
 * list selection, tree focus and query changes are all turned into events. The grouping content
 * changes only through the Fill, SetActiveGroupingLevel and Enable methods. The query picker is a
 * lookup whose tree is built virtually from the queries given to Initialize, showing only checked
 * queries and their checked relations.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.XtraReports.DataProviders;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.Wizards.Images;
using DevExpress.XtraReports.Wizards.Localization;
using DevExpress.DataAccess.UI.Wizard.Views;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraReports.Wizards.Views {
    [ToolboxItem(false)]
    public class MasterDetailAddGroupingLevelPageView : WizardViewBase, IMasterDetailAddGroupingLevelPageView, IAddGroupingLevelPageView {
        /// <summary>
        /// Root list for the query lookup tree, set by Initialize and read by
        /// VirtualTreeGetChildNodes whenever the root's children are requested.
        /// </summary>
        IEnumerable<MasterDetailQueryInfo> queries;
        IContainer components;
        LayoutControl layoutControl1;
        LayoutControlGroup layoutControlGroup1;
        protected ListBoxControl availableColumnsListBox;
        LayoutControlItem layoutControlItem2;
        protected SimpleButton addGroupingButton;
        LayoutControlGroup layoutControlGroup2;
        LayoutControlItem layoutControlItem3;
        protected SimpleButton combineGroupingButton;
        LayoutControlItem layoutControlItem4;
        protected SimpleButton removeGroupingButton;
        LayoutControlItem layoutControlItem5;
        protected SimpleButton groupingLevelUpButton;
        LayoutControlItem layoutControlItem6;
        protected SimpleButton groupingLevelDownButton;
        LayoutControlItem layoutControlItem7;
        TreeList groupingColumnsTreeView;
        TreeListColumn dataMemberColumn;
        TreeListColumn tableInfoColumn;
        LabelControl labelSelectGroupFields;
        LayoutControlItem layoutControlItem9;
        LabelControl labelSelectReport;
        LayoutControlItem layoutControlItem10;
        TreeListLookUpEdit treeListLookUpEdit1;
        TreeList treeListLookUpEdit1TreeList;
        TreeListColumn treeListColumn1;
        LayoutControlItem layoutControlItem1;
        LayoutControlGroup layoutControlGroup3;
        LayoutControlItem layoutControlItem11;

        public MasterDetailAddGroupingLevelPageView() {
            this.InitializeComponent();
            this.InitializeImages();
        }

        public override string HeaderDescription {
            get { return ReportDesignerLocalizer.GetString(ReportBoxDesignerStringId.Wizard_MasterDetailAddGroupingLevel_Description); }
        }

        public event EventHandler ActiveAvailableColumnsChanged;
        public event EventHandler ActiveGroupingLevelChanged;
        public event EventHandler AddGroupingLevelClicked;
        public event EventHandler RemoveGroupingLevelClicked;
        public event EventHandler CombineGroupingLevelClicked;
        public event EventHandler GroupingLevelDownClicked;
        public event EventHandler GroupingLevelUpClicked;
        public event EventHandler SelectedQueryChanged;

        public MasterDetailQueryInfo SelectedQuery {
            // The cast yields null when the edit value is empty or not a MasterDetailQueryInfo.
            get { return this.treeListLookUpEdit1.EditValue as MasterDetailQueryInfo; }
            set { this.treeListLookUpEdit1.EditValue = value; }
        }

        public void Initialize(IEnumerable<MasterDetailQueryInfo> queries) {
            // The field is stored before the tree is reset because the virtual tree handlers read
            // it while the new nodes are built.
            this.queries = queries;
            this.treeListLookUpEdit1TreeList.Nodes.Clear();
            // With VirtualTreeGetChildNodes handled, any object as DataSource makes the tree ask
            // that handler for its nodes. The root object is not a MasterDetailQueryInfo, so the
            // handler answers with the top-level queries.
            this.treeListLookUpEdit1TreeList.DataSource = new object();
            this.treeListLookUpEdit1TreeList.ExpandAll();
            // Writes the current selection back into the editor after its tree has been rebuilt.
            this.treeListLookUpEdit1.EditValue = this.SelectedQuery;
        }

        public void FillAvailableColumns(ColumnInfo[] columns) {
            this.availableColumnsListBox.Items.Clear();
            // Items show their DisplayName through the DisplayMember set in InitializeComponent.
            this.availableColumnsListBox.DataSource = columns;
        }

        /// <summary>
        /// Each level is appended as the child of the previous one, so the levels form one nested
        /// chain rather than siblings. For levels A, B and C the tree is A &gt; B &gt; C. Each node
        /// keeps its GroupingLevelInfo in Tag for GetActiveGroupingLevel and
        /// SetActiveGroupingLevel.
        /// </summary>
        public void FillGroupingLevels(GroupingLevelInfo[] groupingLevels) {
            this.groupingColumnsTreeView.Nodes.Clear();
            TreeListNode prevNode = null;
            for (int i = 0; i < groupingLevels.Length; i++) {
                var node = this.groupingColumnsTreeView.AppendNode(new object[] { groupingLevels[i].DisplayName }, prevNode);
                    node.Tag = groupingLevels[i];
                    node.ExpandAll();
                prevNode = node;
            }
            this.groupingColumnsTreeView.ExpandAll();
        }

        public ColumnInfo[] GetActiveAvailableColumns() {
            // Returns an empty array when nothing is selected.
            return this.availableColumnsListBox.SelectedItems.Cast<ColumnInfo>().ToArray();
        }

        public GroupingLevelInfo GetActiveGroupingLevel() {
            var node = this.groupingColumnsTreeView.FocusedNode;
            // No node is focused when the tree is empty, so null is returned then.
            if (node == null)
                return null;
            return (GroupingLevelInfo)node.Tag;
        }

        public void SetActiveGroupingLevel(GroupingLevelInfo groupingLevel) {
            // Tag is typed object, so == compares references. Only the same GroupingLevelInfo
            // instance passed to FillGroupingLevels is found; otherwise the selection is left as
            // it was.
            var item = this.groupingColumnsTreeView.FindItem(x => x.Tag == groupingLevel);
            if (item != null) {
                item.Selected = true;
                // Moving focus goes through groupingColumnsTreeView_FocusedNodeChanged, which
                // raises ActiveGroupingLevelChanged.
                this.groupingColumnsTreeView.FocusedNode = item;
            }
        }

        public void EnableAddGroupingLevelButton(bool enable) {
            this.addGroupingButton.Enabled = enable;
        }

        public void EnableCombineGroupingLevelButton(bool enable) {
            this.combineGroupingButton.Enabled = enable;
        }

        public void EnableRemoveGroupingLevelButton(bool enable) {
            this.removeGroupingButton.Enabled = enable;
        }

        public void EnableGroupingLevelDown(bool enable) {
            this.groupingLevelDownButton.Enabled = enable;
        }

        public void EnableGroupingLevelUp(bool enable) {
            this.groupingLevelUpButton.Enabled = enable;
        }

        public void ShowWaitIndicator(bool show) {
        }

        void InitializeImages() {
            this.addGroupingButton.Image = WizardImages.ArrowRight;
            this.combineGroupingButton.Image = WizardImages.ArrowPlus;
            this.removeGroupingButton.Image = WizardImages.ArrowLeft;
            this.groupingLevelUpButton.Image = WizardImages.ArrowUp;
            this.groupingLevelDownButton.Image = WizardImages.ArrowDown;
        }

        /// <summary>
        /// Each button handler raises its event first and then expands the tree, because a listener
        /// may refill the levels through FillGroupingLevels during the event.
        /// </summary>
        void addGroupingButton_Click(object sender, EventArgs e) {
            if (this.AddGroupingLevelClicked != null)
                this.AddGroupingLevelClicked(this, EventArgs.Empty);
            this.groupingColumnsTreeView.ExpandAll();
        }

        void removeGroupingButton_Click(object sender, EventArgs e) {
            if (this.RemoveGroupingLevelClicked != null)
                this.RemoveGroupingLevelClicked(this, EventArgs.Empty);
            this.groupingColumnsTreeView.ExpandAll();
        }

        void combineGroupingButton_Click(object sender, EventArgs e) {
            if (this.CombineGroupingLevelClicked != null)
                this.CombineGroupingLevelClicked(this, EventArgs.Empty);
            this.groupingColumnsTreeView.ExpandAll();
        }

        void availableColumnsListBox_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.ActiveAvailableColumnsChanged != null)
                this.ActiveAvailableColumnsChanged(this, EventArgs.Empty);
        }

        void groupingLevelUpButton_Click(object sender, EventArgs e) {
            if (this.GroupingLevelUpClicked != null)
                this.GroupingLevelUpClicked(this, EventArgs.Empty);
            this.groupingColumnsTreeView.ExpandAll();
        }

        void groupingLevelDownButton_Click(object sender, EventArgs e) {
            if (this.GroupingLevelDownClicked != null)
                this.GroupingLevelDownClicked(this, EventArgs.Empty);
            this.groupingColumnsTreeView.ExpandAll();
        }

        void availableColumnsListBox_MouseDoubleClick(object sender, MouseEventArgs e) {
            // IndexFromPoint gives -1 for empty space below the items, so only a double-click on
            // an item acts like the add button.
            if (this.availableColumnsListBox.IndexFromPoint(e.Location) != -1)
                addGroupingButton_Click(null, EventArgs.Empty);
        }

        void groupingColumnsTreeView_MouseDoubleClick(object sender, MouseEventArgs e) {
            // Double-clicking a node acts like the remove button. AllowExpandOnDblClick is off in
            // InitializeComponent, so the double-click does not also toggle the node.
            if (this.groupingColumnsTreeView.CalcHitInfo(e.Location).Node != null)
                removeGroupingButton_Click(null, EventArgs.Empty);
        }

        void groupingColumnsTreeView_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) {
            if (this.ActiveGroupingLevelChanged != null)
                this.ActiveGroupingLevelChanged(this, EventArgs.Empty);
        }

        void treeListLookUpEdit1_EditValueChanged(object sender, EventArgs e) {
            if (this.SelectedQueryChanged != null)
                this.SelectedQueryChanged(this, EventArgs.Empty);
        }

        void treeListLookUpEdit1TreeList_VirtualTreeGetChildNodes(object sender, VirtualTreeGetChildNodesInfo e) {
            // The root gets the top-level queries, and a query node gets its Relations. Unchecked
            // entries are left out at every depth, so an unchecked query hides its whole subtree.
            IEnumerable<MasterDetailQueryInfo> source = (e.Node is MasterDetailQueryInfo)
                ? ((MasterDetailQueryInfo)e.Node).Relations
                : this.queries;
            e.Children = source
                    .Where(query => query.Checked)
                    .ToList();
        }

        void treeListLookUpEdit1TreeList_VirtualTreeGetCellValue(object sender, VirtualTreeGetCellValueInfo e) {
            // The cast holds because every node comes from the child handler above, which returns
            // only MasterDetailQueryInfo items.
            e.CellData = ((MasterDetailQueryInfo)(e.Node)).DisplayName;
        }

        void treeListLookUpEdit1_CustomDisplayText(object sender, CustomDisplayTextEventArgs e) {
            // Values that are not queries keep the editor's default text.
            var query = e.Value as MasterDetailQueryInfo;
            if (query != null)
                e.DisplayText = query.DisplayName;
        }

        void treeListLookUpEdit1_QueryPopUp(object sender, CancelEventArgs e) {
            var edit = (TreeListLookUpEdit) sender;
            // Each time the popup opens it is sized to the editor's width less 2 pixels and 100
            // pixels tall, replacing the 75-pixel size set in InitializeComponent.
            edit.Properties.PopupFormSize = new Size(edit.Width - 2, 100);
        }

        protected override void Dispose(bool disposing) {
            // components may be null; only the base class's resources are released then.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a root table of three columns (the column list at 50%, an auto-sized
        /// button column, the grouping tree at 50%) and three rows (query picker, caption, lists).
        /// Only the last row stretches.
        /// </summary>
        void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MasterDetailAddGroupingLevelPageView));
            ColumnDefinition columnDefinition1 = new ColumnDefinition();
            ColumnDefinition columnDefinition2 = new ColumnDefinition();
            ColumnDefinition columnDefinition3 = new ColumnDefinition();
            RowDefinition rowDefinition1 = new RowDefinition();
            RowDefinition rowDefinition2 = new RowDefinition();
            RowDefinition rowDefinition3 = new RowDefinition();
            ColumnDefinition columnDefinition4 = new ColumnDefinition();
            RowDefinition rowDefinition4 = new RowDefinition();
            RowDefinition rowDefinition5 = new RowDefinition();
            RowDefinition rowDefinition6 = new RowDefinition();
            RowDefinition rowDefinition7 = new RowDefinition();
            RowDefinition rowDefinition8 = new RowDefinition();
            RowDefinition rowDefinition9 = new RowDefinition();
            ColumnDefinition columnDefinition5 = new ColumnDefinition();
            ColumnDefinition columnDefinition6 = new ColumnDefinition();
            RowDefinition rowDefinition10 = new RowDefinition();
            this.layoutControl1 = new LayoutControl();
            this.treeListLookUpEdit1 = new TreeListLookUpEdit();
            this.treeListLookUpEdit1TreeList = new TreeList();
            this.treeListColumn1 = new TreeListColumn();
            this.labelSelectReport = new LabelControl();
            this.labelSelectGroupFields = new LabelControl();
            this.groupingColumnsTreeView = new TreeList();
            this.dataMemberColumn = new TreeListColumn();
            this.tableInfoColumn = new TreeListColumn();
            this.groupingLevelDownButton = new SimpleButton();
            this.groupingLevelUpButton = new SimpleButton();
            this.removeGroupingButton = new SimpleButton();
            this.combineGroupingButton = new SimpleButton();
            this.addGroupingButton = new SimpleButton();
            this.availableColumnsListBox = new ListBoxControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlGroup2 = new LayoutControlGroup();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.layoutControlItem9 = new LayoutControlItem();
            this.layoutControlGroup3 = new LayoutControlGroup();
            this.layoutControlItem10 = new LayoutControlItem();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem11 = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControlBase)).BeginInit();
            this.layoutControlBase.SuspendLayout();
            ((ISupportInitialize)(this.layoutGroupBase)).BeginInit();
            ((ISupportInitialize)(this.layoutItemFinishButton)).BeginInit();
            ((ISupportInitialize)(this.layoutItemNextButton)).BeginInit();
            ((ISupportInitialize)(this.layoutItemHeaderLabel)).BeginInit();
            ((ISupportInitialize)(this.layoutItemSeparatorTop)).BeginInit();
            ((ISupportInitialize)(this.layoutItemPreviousButton)).BeginInit();
            ((ISupportInitialize)(this.panelBaseContent)).BeginInit();
            this.panelBaseContent.SuspendLayout();
            ((ISupportInitialize)(this.layoutItemBaseContentPanel)).BeginInit();
            ((ISupportInitialize)(this.layoutItemAdditionalButtons)).BeginInit();
            ((ISupportInitialize)(this.panelAdditionalButtons)).BeginInit();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.treeListLookUpEdit1.Properties)).BeginInit();
            ((ISupportInitialize)(this.treeListLookUpEdit1TreeList)).BeginInit();
            ((ISupportInitialize)(this.groupingColumnsTreeView)).BeginInit();
            ((ISupportInitialize)(this.availableColumnsListBox)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlBase
            // 
            this.layoutControlBase.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(864, 200, 749, 738);
            this.layoutControlBase.Controls.SetChildIndex(this.buttonFinish, 0);
            this.layoutControlBase.Controls.SetChildIndex(this.buttonNext, 0);
            this.layoutControlBase.Controls.SetChildIndex(this.buttonPrevious, 0);
            this.layoutControlBase.Controls.SetChildIndex(this.panelBaseContent, 0);
            this.layoutControlBase.Controls.SetChildIndex(this.labelHeader, 0);
            this.layoutControlBase.Controls.SetChildIndex(this.separatorTop, 0);
            this.layoutControlBase.Controls.SetChildIndex(this.panelAdditionalButtons, 0);
            // 
            // labelHeader
            // 
            resources.ApplyResources(this.labelHeader, "labelHeader");
            // 
            // panelBaseContent
            // 
            this.panelBaseContent.Controls.Add(this.layoutControl1);
            resources.ApplyResources(this.panelBaseContent, "panelBaseContent");
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.groupingColumnsTreeView);
            this.layoutControl1.Controls.Add(this.treeListLookUpEdit1);
            this.layoutControl1.Controls.Add(this.labelSelectReport);
            this.layoutControl1.Controls.Add(this.labelSelectGroupFields);
            this.layoutControl1.Controls.Add(this.groupingLevelDownButton);
            this.layoutControl1.Controls.Add(this.groupingLevelUpButton);
            this.layoutControl1.Controls.Add(this.removeGroupingButton);
            this.layoutControl1.Controls.Add(this.combineGroupingButton);
            this.layoutControl1.Controls.Add(this.addGroupingButton);
            this.layoutControl1.Controls.Add(this.availableColumnsListBox);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(786, 356, 650, 400);
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // treeListLookUpEdit1
            // 
            resources.ApplyResources(this.treeListLookUpEdit1, "treeListLookUpEdit1");
            this.treeListLookUpEdit1.Name = "treeListLookUpEdit1";
            this.treeListLookUpEdit1.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("treeListLookUpEdit1.Properties.Buttons"))});
            this.treeListLookUpEdit1.Properties.PopupFormMinSize = new Size(0, 75);
            this.treeListLookUpEdit1.Properties.PopupFormSize = new Size(0, 75);
            this.treeListLookUpEdit1.Properties.PopupResizeMode = ResizeMode.FrameResize;
            this.treeListLookUpEdit1.Properties.ShowFooter = false;
            this.treeListLookUpEdit1.Properties.TreeList = this.treeListLookUpEdit1TreeList;
            this.treeListLookUpEdit1.StyleController = this.layoutControl1;
            this.treeListLookUpEdit1.QueryPopUp += new CancelEventHandler(this.treeListLookUpEdit1_QueryPopUp);
            this.treeListLookUpEdit1.EditValueChanged += new EventHandler(this.treeListLookUpEdit1_EditValueChanged);
            this.treeListLookUpEdit1.CustomDisplayText += new CustomDisplayTextEventHandler(this.treeListLookUpEdit1_CustomDisplayText);
            // 
            // treeListLookUpEdit1TreeList
            // 
            this.treeListLookUpEdit1TreeList.Columns.AddRange(new TreeListColumn[] {
                this.treeListColumn1});
            this.treeListLookUpEdit1TreeList.EnableDynamicLoading = false;
            resources.ApplyResources(this.treeListLookUpEdit1TreeList, "treeListLookUpEdit1TreeList");
            this.treeListLookUpEdit1TreeList.Name = "treeListLookUpEdit1TreeList";
            this.treeListLookUpEdit1TreeList.OptionsBehavior.Editable = false;
            this.treeListLookUpEdit1TreeList.OptionsView.ShowColumns = false;
            this.treeListLookUpEdit1TreeList.OptionsView.ShowHorzLines = false;
            this.treeListLookUpEdit1TreeList.OptionsView.ShowIndentAsRowStyle = true;
            this.treeListLookUpEdit1TreeList.OptionsView.ShowIndicator = false;
            this.treeListLookUpEdit1TreeList.OptionsView.ShowVertLines = false;
            this.treeListLookUpEdit1TreeList.VirtualTreeGetChildNodes += new VirtualTreeGetChildNodesEventHandler(this.treeListLookUpEdit1TreeList_VirtualTreeGetChildNodes);
            this.treeListLookUpEdit1TreeList.VirtualTreeGetCellValue += new VirtualTreeGetCellValueEventHandler(this.treeListLookUpEdit1TreeList_VirtualTreeGetCellValue);
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.FieldName = "DisplayName";
            this.treeListColumn1.Name = "treeListColumn1";
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            // 
            // labelSelectReport
            // 
            resources.ApplyResources(this.labelSelectReport, "labelSelectReport");
            this.labelSelectReport.Name = "labelSelectReport";
            this.labelSelectReport.StyleController = this.layoutControl1;
            // 
            // labelSelectGroupFields
            // 
            resources.ApplyResources(this.labelSelectGroupFields, "labelSelectGroupFields");
            this.labelSelectGroupFields.Name = "labelSelectGroupFields";
            this.labelSelectGroupFields.StyleController = this.layoutControl1;
            // 
            // groupingColumnsTreeView
            // 
            this.groupingColumnsTreeView.Columns.AddRange(new TreeListColumn[] {
                this.dataMemberColumn,
                this.tableInfoColumn});
            resources.ApplyResources(this.groupingColumnsTreeView, "groupingColumnsTreeView");
            this.groupingColumnsTreeView.Name = "groupingColumnsTreeView";
            this.groupingColumnsTreeView.OptionsBehavior.AllowExpandOnDblClick = false;
            this.groupingColumnsTreeView.OptionsBehavior.AutoChangeParent = false;
            this.groupingColumnsTreeView.OptionsBehavior.Editable = false;
            this.groupingColumnsTreeView.OptionsBehavior.ResizeNodes = false;
            this.groupingColumnsTreeView.OptionsMenu.EnableColumnMenu = false;
            this.groupingColumnsTreeView.OptionsMenu.EnableFooterMenu = false;
            this.groupingColumnsTreeView.OptionsPrint.PrintHorzLines = false;
            this.groupingColumnsTreeView.OptionsPrint.PrintVertLines = false;
            this.groupingColumnsTreeView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.groupingColumnsTreeView.OptionsView.AllowHtmlDrawHeaders = true;
            this.groupingColumnsTreeView.OptionsView.ExpandButtonCentered = false;
            this.groupingColumnsTreeView.OptionsView.FocusRectStyle = DrawFocusRectStyle.None;
            this.groupingColumnsTreeView.OptionsView.ShowButtons = false;
            this.groupingColumnsTreeView.OptionsView.ShowColumns = false;
            this.groupingColumnsTreeView.OptionsView.ShowHorzLines = false;
            this.groupingColumnsTreeView.OptionsView.ShowIndicator = false;
            this.groupingColumnsTreeView.OptionsView.ShowRoot = false;
            this.groupingColumnsTreeView.OptionsView.ShowVertLines = false;
            this.groupingColumnsTreeView.TreeLineStyle = LineStyle.Percent50;
            this.groupingColumnsTreeView.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this.groupingColumnsTreeView_FocusedNodeChanged);
            this.groupingColumnsTreeView.MouseDoubleClick += new MouseEventHandler(this.groupingColumnsTreeView_MouseDoubleClick);
            // 
            // dataMemberColumn
            // 
            this.dataMemberColumn.FieldName = "DisplayName";
            this.dataMemberColumn.Name = "dataMemberColumn";
            this.dataMemberColumn.OptionsColumn.AllowEdit = false;
            this.dataMemberColumn.OptionsColumn.AllowMove = false;
            this.dataMemberColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.dataMemberColumn.OptionsColumn.AllowSort = false;
            resources.ApplyResources(this.dataMemberColumn, "dataMemberColumn");
            // 
            // tableInfoColumn
            // 
            this.tableInfoColumn.FieldName = "Name";
            this.tableInfoColumn.Name = "tableInfoColumn";
            this.tableInfoColumn.OptionsColumn.AllowEdit = false;
            this.tableInfoColumn.OptionsColumn.AllowMove = false;
            this.tableInfoColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // groupingLevelDownButton
            // 
            this.groupingLevelDownButton.AutoWidthInLayoutControl = true;
            this.groupingLevelDownButton.ImageOptions.Location = ImageLocation.MiddleCenter;
            resources.ApplyResources(this.groupingLevelDownButton, "groupingLevelDownButton");
            this.groupingLevelDownButton.Name = "groupingLevelDownButton";
            this.groupingLevelDownButton.StyleController = this.layoutControl1;
            this.groupingLevelDownButton.Click += new EventHandler(this.groupingLevelDownButton_Click);
            // 
            // groupingLevelUpButton
            // 
            this.groupingLevelUpButton.AutoWidthInLayoutControl = true;
            this.groupingLevelUpButton.ImageOptions.Location = ImageLocation.MiddleCenter;
            resources.ApplyResources(this.groupingLevelUpButton, "groupingLevelUpButton");
            this.groupingLevelUpButton.Name = "groupingLevelUpButton";
            this.groupingLevelUpButton.StyleController = this.layoutControl1;
            this.groupingLevelUpButton.Click += new EventHandler(this.groupingLevelUpButton_Click);
            // 
            // removeGroupingButton
            // 
            this.removeGroupingButton.AutoWidthInLayoutControl = true;
            this.removeGroupingButton.ImageOptions.Location = ImageLocation.MiddleCenter;
            resources.ApplyResources(this.removeGroupingButton, "removeGroupingButton");
            this.removeGroupingButton.Name = "removeGroupingButton";
            this.removeGroupingButton.StyleController = this.layoutControl1;
            this.removeGroupingButton.Click += new EventHandler(this.removeGroupingButton_Click);
            // 
            // combineGroupingButton
            // 
            this.combineGroupingButton.AutoWidthInLayoutControl = true;
            this.combineGroupingButton.ImageOptions.Location = ImageLocation.MiddleCenter;
            resources.ApplyResources(this.combineGroupingButton, "combineGroupingButton");
            this.combineGroupingButton.Name = "combineGroupingButton";
            this.combineGroupingButton.StyleController = this.layoutControl1;
            this.combineGroupingButton.Click += new EventHandler(this.combineGroupingButton_Click);
            // 
            // addGroupingButton
            // 
            this.addGroupingButton.AutoWidthInLayoutControl = true;
            this.addGroupingButton.ImageOptions.Location = ImageLocation.MiddleCenter;
            resources.ApplyResources(this.addGroupingButton, "addGroupingButton");
            this.addGroupingButton.Name = "addGroupingButton";
            this.addGroupingButton.StyleController = this.layoutControl1;
            this.addGroupingButton.Click += new EventHandler(this.addGroupingButton_Click);
            // 
            // availableColumnsListBox
            // 
            this.availableColumnsListBox.Cursor = Cursors.Default;
            this.availableColumnsListBox.DisplayMember = "DisplayName";
            resources.ApplyResources(this.availableColumnsListBox, "availableColumnsListBox");
            this.availableColumnsListBox.Name = "availableColumnsListBox";
            this.availableColumnsListBox.StyleController = this.layoutControl1;
            this.availableColumnsListBox.SelectedIndexChanged += new EventHandler(this.availableColumnsListBox_SelectedIndexChanged);
            this.availableColumnsListBox.MouseDoubleClick += new MouseEventHandler(this.availableColumnsListBox_MouseDoubleClick);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                this.layoutControlItem2,
                this.layoutControlGroup2,
                this.layoutControlItem9,
                this.layoutControlGroup3,
                this.layoutControlItem11});
            this.layoutControlGroup1.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this.layoutControlGroup1.Name = "Root";
            columnDefinition1.SizeType = SizeType.Percent;
            columnDefinition1.Width = 50D;
            columnDefinition2.SizeType = SizeType.AutoSize;
            columnDefinition2.Width = 46D;
            columnDefinition3.SizeType = SizeType.Percent;
            columnDefinition3.Width = 50D;
            this.layoutControlGroup1.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new ColumnDefinition[] {
                columnDefinition1,
                columnDefinition2,
                columnDefinition3});
            rowDefinition1.Height = 20D;
            rowDefinition1.SizeType = SizeType.AutoSize;
            rowDefinition2.Height = 26D;
            rowDefinition2.SizeType = SizeType.AutoSize;
            rowDefinition3.Height = 100D;
            rowDefinition3.SizeType = SizeType.Percent;
            this.layoutControlGroup1.OptionsTableLayoutGroup.RowDefinitions.AddRange(new RowDefinition[] {
                rowDefinition1,
                rowDefinition2,
                rowDefinition3});
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new Size(586, 317);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.availableColumnsListBox;
            this.layoutControlItem2.Location = new Point(0, 46);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.OptionsTableLayoutItem.RowIndex = 2;
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.Size = new Size(270, 271);
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] {
                this.layoutControlItem3,
                this.layoutControlItem4,
                this.layoutControlItem5,
                this.layoutControlItem6,
                this.layoutControlItem7});
            this.layoutControlGroup2.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this.layoutControlGroup2.Location = new Point(270, 46);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            columnDefinition4.SizeType = SizeType.AutoSize;
            columnDefinition4.Width = 46D;
            this.layoutControlGroup2.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new ColumnDefinition[] {
                columnDefinition4});
            rowDefinition4.Height = 40D;
            rowDefinition4.SizeType = SizeType.AutoSize;
            rowDefinition5.Height = 30D;
            rowDefinition5.SizeType = SizeType.AutoSize;
            rowDefinition6.Height = 30D;
            rowDefinition6.SizeType = SizeType.AutoSize;
            rowDefinition7.Height = 100D;
            rowDefinition7.SizeType = SizeType.Percent;
            rowDefinition8.Height = 30D;
            rowDefinition8.SizeType = SizeType.AutoSize;
            rowDefinition9.Height = 40D;
            rowDefinition9.SizeType = SizeType.AutoSize;
            this.layoutControlGroup2.OptionsTableLayoutGroup.RowDefinitions.AddRange(new RowDefinition[] {
                rowDefinition4,
                rowDefinition5,
                rowDefinition6,
                rowDefinition7,
                rowDefinition8,
                rowDefinition9});
            this.layoutControlGroup2.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlGroup2.OptionsTableLayoutItem.RowIndex = 2;
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new Size(46, 271);
            this.layoutControlGroup2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.addGroupingButton;
            this.layoutControlItem3.ControlAlignment = ContentAlignment.MiddleCenter;
            this.layoutControlItem3.Location = new Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 15, 5);
            this.layoutControlItem3.Size = new Size(46, 40);
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem3.TrimClientAreaToControl = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.combineGroupingButton;
            this.layoutControlItem4.ControlAlignment = ContentAlignment.MiddleCenter;
            this.layoutControlItem4.Location = new Point(0, 40);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 5);
            this.layoutControlItem4.Size = new Size(46, 30);
            this.layoutControlItem4.TextSize = new Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.removeGroupingButton;
            this.layoutControlItem5.ControlAlignment = ContentAlignment.MiddleCenter;
            this.layoutControlItem5.Location = new Point(0, 70);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.OptionsTableLayoutItem.RowIndex = 2;
            this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 5);
            this.layoutControlItem5.Size = new Size(46, 30);
            this.layoutControlItem5.TextSize = new Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.groupingLevelUpButton;
            this.layoutControlItem6.ControlAlignment = ContentAlignment.MiddleCenter;
            this.layoutControlItem6.Location = new Point(0, 201);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.OptionsTableLayoutItem.RowIndex = 4;
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 5);
            this.layoutControlItem6.Size = new Size(46, 30);
            this.layoutControlItem6.TextSize = new Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.groupingLevelDownButton;
            this.layoutControlItem7.ControlAlignment = ContentAlignment.MiddleCenter;
            this.layoutControlItem7.Location = new Point(0, 231);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.OptionsTableLayoutItem.RowIndex = 5;
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 15);
            this.layoutControlItem7.Size = new Size(46, 40);
            this.layoutControlItem7.TextSize = new Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.labelSelectGroupFields;
            this.layoutControlItem9.ControlAlignment = ContentAlignment.MiddleLeft;
            this.layoutControlItem9.Location = new Point(0, 20);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.OptionsTableLayoutItem.ColumnSpan = 3;
            this.layoutControlItem9.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 8, 5);
            this.layoutControlItem9.Size = new Size(586, 26);
            this.layoutControlItem9.TextSize = new Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            this.layoutControlItem9.TrimClientAreaToControl = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new BaseLayoutItem[] {
                this.layoutControlItem1,
                this.layoutControlItem10});
            this.layoutControlGroup3.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this.layoutControlGroup3.Location = new Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            columnDefinition5.SizeType = SizeType.AutoSize;
            columnDefinition5.Width = 89D;
            columnDefinition6.SizeType = SizeType.Percent;
            columnDefinition6.Width = 100D;
            this.layoutControlGroup3.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new ColumnDefinition[] {
                columnDefinition5,
                columnDefinition6});
            rowDefinition10.Height = 20D;
            rowDefinition10.SizeType = SizeType.AutoSize;
            this.layoutControlGroup3.OptionsTableLayoutGroup.RowDefinitions.AddRange(new RowDefinition[] {
                rowDefinition10});
            this.layoutControlGroup3.OptionsTableLayoutItem.ColumnSpan = 3;
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new Size(586, 20);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.labelSelectReport;
            this.layoutControlItem10.ControlAlignment = ContentAlignment.MiddleLeft;
            this.layoutControlItem10.Location = new Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new Size(89, 20);
            this.layoutControlItem10.TextSize = new Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            this.layoutControlItem10.TrimClientAreaToControl = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.treeListLookUpEdit1;
            this.layoutControlItem1.Location = new Point(89, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Size = new Size(497, 20);
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.groupingColumnsTreeView;
            this.layoutControlItem11.Location = new Point(316, 46);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.OptionsTableLayoutItem.ColumnIndex = 2;
            this.layoutControlItem11.OptionsTableLayoutItem.RowIndex = 2;
            this.layoutControlItem11.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem11.Size = new Size(270, 271);
            this.layoutControlItem11.TextSize = new Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // MasterDetailAddGroupingLevelPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "MasterDetailAddGroupingLevelPageView";
            ((ISupportInitialize)(this.layoutControlBase)).EndInit();
            this.layoutControlBase.ResumeLayout(false);
            ((ISupportInitialize)(this.layoutGroupBase)).EndInit();
            ((ISupportInitialize)(this.layoutItemFinishButton)).EndInit();
            ((ISupportInitialize)(this.layoutItemNextButton)).EndInit();
            ((ISupportInitialize)(this.layoutItemHeaderLabel)).EndInit();
            ((ISupportInitialize)(this.layoutItemSeparatorTop)).EndInit();
            ((ISupportInitialize)(this.layoutItemPreviousButton)).EndInit();
            ((ISupportInitialize)(this.panelBaseContent)).EndInit();
            this.panelBaseContent.ResumeLayout(false);
            ((ISupportInitialize)(this.layoutItemBaseContentPanel)).EndInit();
            ((ISupportInitialize)(this.layoutItemAdditionalButtons)).EndInit();
            ((ISupportInitialize)(this.panelAdditionalButtons)).EndInit();
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.layoutControl1.PerformLayout();
            ((ISupportInitialize)(this.treeListLookUpEdit1.Properties)).EndInit();
            ((ISupportInitialize)(this.treeListLookUpEdit1TreeList)).EndInit();
            ((ISupportInitialize)(this.groupingColumnsTreeView)).EndInit();
            ((ISupportInitialize)(this.availableColumnsListBox)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem11)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
