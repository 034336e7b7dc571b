/*
 * Shows a check-box tree of data sources and queries beside a read-only, icon-tagged list of
 * template fields, and turns user actions into events for whoever drives the page. The tree is
 * bound through Items to a BindingList of MultiQueryItem: Id and ParentId build the hierarchy, and
 * Selected drives the check boxes. Each item's Actions flags decide whether its row shows an add
 * button, a configure/delete pair or no editor, and whether expanding it asks for children. Check
 * changes and button clicks raise ItemUpdated, ListStateUpdated, AddQuery, ConfigureQuery,
 * DeleteQuery or ExpandNode, after which the view recomputes parent check states itself. The
 * services passed to the constructor are used here only to build the query builder runner.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Browsing.Design;
using DevExpress.DataAccess.Native.Sql.MasterDetail;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.UI.ExpressionEditor;
using DevExpress.DataAccess.UI.Native;
using DevExpress.DataAccess.UI.Sql;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.UI.Wizard.Services;
using DevExpress.DataAccess.UI.Wizard.Views;
using DevExpress.DataAccess.Wizard;
using DevExpress.DataAccess.Wizard.Presenters;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraReports.Wizards.Localization;
using DevExpress.XtraReports.Wizards.Templates;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraReports.Wizards.Views {
    [ToolboxItem(false)]
    public class ConfigureReportTemplateQueryPageView : WizardViewBase, IConfigureReportTemplateQueryPageView, IMultiQueryConfigurePageView {
        #region Constructor & fields

        /// <summary>
        /// Button edit with every button removed, given to rows that have no add, configure or
        /// delete action so they show no buttons.
        /// </summary>
        RepositoryItemButtonEdit nullRepositoryItem;
        readonly SqlWizardOptions options;
        readonly IRepositoryItemsProvider repositoryItemsProvider;
        readonly IDisplayNameProvider displayNameProvider;
        readonly IServiceProvider propertyGridServices;
        readonly ICustomQueryValidator customQueryValidator;
        readonly IExceptionHandler loaderExceptionHandler;

        ConfigureTemplateQueryTreeList treeList;
        TreeListColumn nameColumn;
        TreeListColumn typeColumn;
        RepositoryItemButtonEdit repositoryItemButtonEditQueryAdd;
        RepositoryItemButtonEdit repositoryItemButtonEditQueryControl;
        LabelControl separatorBottom;
        LayoutControlItem layoutItemSeparatorBottom;
        LayoutControl layoutControlContent;
        LayoutControlGroup layoutGroupContent;
        ImageListBoxControl listBox;
        LayoutControlItem layoutItemTreeList;
        LayoutControlItem layoutItemListBox;
        LabelControl lblTemplateFields;
        LabelControl lblDataSourceStructure;
        LayoutControlItem layoutControlItem1;
        LayoutControlItem layoutControlItem2;

        /// <summary>
        /// InitializeComponent must run first: the next two calls use repository items and the list
        /// box that it creates.
        /// </summary>
        public ConfigureReportTemplateQueryPageView() {
            InitializeComponent();
            InitializeRepositoryItems();
            InitImages();
        }

        /// <summary>
        /// The loader exception handler stays null when no context is given; otherwise the context
        /// must also implement IUIRunnerContext or the cast throws InvalidCastException.
        /// </summary>
        public ConfigureReportTemplateQueryPageView(IDisplayNameProvider displayNameProvider, IServiceProvider propertyGridServices,
            ICustomQueryValidator customQueryValidator, SqlWizardOptions options, IWizardRunnerContext context,
            IRepositoryItemsProvider repositoryItemsProvider) : this() {
            this.displayNameProvider = displayNameProvider;
            this.propertyGridServices = propertyGridServices;
            this.customQueryValidator = customQueryValidator;
            this.options = options;
            this.repositoryItemsProvider = repositoryItemsProvider;
            this.loaderExceptionHandler = context == null ? null : ((IUIRunnerContext)context).CreateExceptionHandler(ExceptionHandlerKind.Loading);
        }

        /// <summary>
        /// Every node the tree creates becomes an ExpandableTreeListNode carrying the tag the tree
        /// supplied.
        /// </summary>
        void treeList_CreateCustomNode(object sender, CreateCustomNodeEventArgs e) {
            e.Node = new ExpandableTreeListNode(e.NodeID, e.Owner);
            e.Node.Tag = e.Tag;
        }

        #endregion

        #region Public interface

        /// <summary>
        /// Replaces rather than appends, so calling it twice leaves only the second set of fields.
        /// </summary>
        public void SetTemplateFieldInfo(IEnumerable<TemplateFieldInfo> templateFieldInfo) {
            listBox.Items.Clear();
            foreach(TemplateFieldInfo temlateFieldInfo in templateFieldInfo) {
                listBox.Items.Add(temlateFieldInfo.DisplayName, GetImageIndex(temlateFieldInfo.Type));
            }
        }

        /// <summary>
        /// Maps the CLR type to TypeSpecifics and then to an index in the column image provider,
        /// with no column passed.
        /// </summary>
        int GetImageIndex(Type templateFieldType) {
            TypeSpecifics templateFieldTypeSpecifics = new TypeSpecificsService().GetTypeSpecifics(templateFieldType);
            return ColumnImageProvider.Instance.GetColumnImageIndex(null, templateFieldTypeSpecifics);
        }

        /// <summary>
        /// The index from GetImageIndex is used against whichever of the two collections is set
        /// here, chosen by the global default-SVG-images setting.
        /// </summary>
        void InitImages() {
            if (WindowsFormsSettings.GetAllowDefaultSvgImages()) {
                listBox.ImageList = ColumnImageProvider.Instance.CreateSvgImageCollection();
                return;
            }
            listBox.ImageList = ColumnImageProvider.Instance.CreateImageCollection();
        }

        /// <summary>
        /// Button indexes rely on InitializeComponent: the add item has one button, the control
        /// item has two, configure first and delete second. Parenting the look and feel makes the
        /// buttons follow the page's skin, since both items stop using the default look and feel.
        /// </summary>
        void InitializeRepositoryItems() {
            nullRepositoryItem = new RepositoryItemButtonEdit();
            nullRepositoryItem.Buttons.Clear();
            repositoryItemButtonEditQueryAdd.LookAndFeel.ParentLookAndFeel = this.LookAndFeel;
            repositoryItemButtonEditQueryControl.LookAndFeel.ParentLookAndFeel = this.LookAndFeel;
            repositoryItemButtonEditQueryAdd.Buttons[0].Image = ImageHelper.GetImage("Add_16x16");
            repositoryItemButtonEditQueryControl.Buttons[0].Image = ImageHelper.GetImage("Edit_16x16");
            repositoryItemButtonEditQueryControl.Buttons[1].Image = ImageHelper.GetImage("Delete_16x16");
        }

        /// <summary>
        /// The getter casts, so it throws if DataSource holds another type. The setter clears
        /// DataSource before assigning so the tree rebinds even when the same list is set again;
        /// the finally block ends the update batch even if binding throws.
        /// </summary>
        public BindingList<MultiQueryItem> Items {
            get { return (BindingList<MultiQueryItem>)treeList.DataSource; }
            set {
                treeList.BeginUpdate();
                try {
                    treeList.DataSource = null;
                    treeList.DataSource = value;
                }
                finally {
                    treeList.EndUpdate();
                }
            }
        }
        #endregion

        #region IMultiQueryConfigurePageView

        protected SqlWizardOptions Options { get { return options; } }
        protected IRepositoryItemsProvider RepositoryItemsProvider { get { return repositoryItemsProvider; } }
        protected IDisplayNameProvider DisplayNameProvider { get { return displayNameProvider; } }
        protected IServiceProvider PropertyGridServices { get { return propertyGridServices; } }
        protected ICustomQueryValidator CustomQueryValidator { get { return customQueryValidator; } }
        protected IExceptionHandler LoaderExceptionHandler { get { return loaderExceptionHandler; } }
        /// <summary>
        /// Returns the MultiQueryItem bound to the focused node.
        /// </summary>
        public MultiQueryItem GetFocusedItem() {
            return (MultiQueryItem)treeList.GetDataRecordByNode(treeList.FocusedNode);
        }

        /// <summary>
        /// Parameters are editable unless ReadOnlyParameters is set; the other options flags pass
        /// through unchanged, and the owning form and look and feel come from this view.
        /// </summary>
        public virtual QueryBuilderRunnerBase CreateQueryBuilderRunner(IDBSchemaProviderEx schemaProvider, DBSchema dbSchema,
                                                                       SqlDataConnection connection, IParameterService parameterService) {
            return new QueryBuilderRunner(schemaProvider, dbSchema, connection,
                                          FindForm(), LookAndFeel,
                                          !Options.HasFlag(SqlWizardOptions.ReadOnlyParameters),
                                          Options.HasFlag(SqlWizardOptions.AllowRelationsEditing),
                                          Options.HasFlag(SqlWizardOptions.EnableCustomQuery),
                                          Options.HasFlag(SqlWizardOptions.AllowParameterizedQueries),
                                          DisplayNameProvider, parameterService, PropertyGridServices,
                                          CustomQueryValidator,
                                          LoaderExceptionHandler,
                                          ExpressionEditorContextHelperUI.CreateContext(this.LookAndFeel),
                                          RepositoryItemsProvider);
        }
        /// <summary>
        /// Handlers for these events may change the bound items; the methods below re-read node
        /// states after raising them.
        /// </summary>
        public event ItemUpdatedEventHandler ExpandNode;
        public event ItemUpdatedEventHandler ItemUpdated;
        public event EventHandler AddQuery;
        public event EventHandler ConfigureQuery;
        public event EventHandler EditRelations;
        public event EventHandler DeleteQuery;
        public event EventHandler ListStateUpdated;

        /// <summary>
        /// Raises ExpandNode, not a click event.
        /// </summary>
        void RaiseTableClick(MultiQueryItem item) {
            if(ExpandNode != null)
                ExpandNode(this, new ItemUpdatedEventArgs(item));
        }

        void RaiseConfigureQuery() {
            if(ConfigureQuery != null)
                ConfigureQuery(this, EventArgs.Empty);
        }

        void RaiseListStateChanged() {
            if(ListStateUpdated != null)
                ListStateUpdated(this, EventArgs.Empty);
        }

        void RaiseUpdateItem(MultiQueryItem item) {
            if (ItemUpdated != null)
                ItemUpdated(this, new ItemUpdatedEventArgs(item));
        }

        void RaiseDeleteQuery() {
            if(DeleteQuery != null)
                DeleteQuery(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raises AddQuery.
        /// </summary>
        void RaiseRunQueryBuilder() {
            if(AddQuery != null)
                AddQuery(this, EventArgs.Empty);

        }

        /// <summary>
        /// Only nodes with a parent accept direct checks; root states are set through recursive
        /// checking and UpdateState.
        /// </summary>
        void treeList_BeforeCheckNode(object sender, CheckNodeEventArgs e) {
            e.CanCheck = e.Node.ParentNode != null;

        }

        /// <summary>
        /// Order matters: listeners see the item first, then the list-state change, and only then
        /// are checked nodes reconciled with Selected values the handlers may have changed.
        /// </summary>
        void treeList_AfterCheckNode(object sender, NodeEventArgs e) {
            MultiQueryItem item = (MultiQueryItem)treeList.GetDataRecordByNode(e.Node);
            RaiseUpdateItem(item);
            RaiseListStateChanged();
            RefreshSubRootNodes();
        }

        /// <summary>
        /// Looks two levels deep only. A second-level node shown as checked or indeterminate whose
        /// item now has Selected false is unchecked along with all its descendants.
        /// </summary>
        void RefreshSubRootNodes() {
            foreach(TreeListNode pathNode in treeList.Nodes) {
                foreach(TreeListNode queryNode in pathNode.Nodes) {
                    MultiQueryItem queryItem = treeList.GetDataRecordByNode(queryNode) as MultiQueryItem;
                    if(queryNode.CheckState != CheckState.Unchecked) {
                        if(queryItem.Selected == false)
                            queryNode.UncheckAll();
                    }
                }
            }
        }

        /// <summary>
        /// Only items flagged ExpandNode raise ExpandNode, so listeners can supply children; the
        /// node is then looked up again by its ID and expanded if it still exists.
        /// </summary>
        void treeList_BeforeExpand(object sender, BeforeExpandEventArgs e) {
            MultiQueryItem item = (MultiQueryItem)treeList.GetDataRecordByNode(e.Node);
            if(item.Actions.HasFlag(MultiQueryItemActions.ExpandNode)) {
                RaiseTableClick(item);
                TreeListNode node = treeList.FindNodeByID(e.Node.Id);
                if(node != null)
                    node.Expanded = true;
            }
        }

        void editRelationsButton_Click(object sender, EventArgs e) {
            if(EditRelations != null)
                EditRelations(this, EventArgs.Empty);
        }

        /// <summary>
        /// AddNode is tested first and wins if both apply. HasFlag with the combined value requires
        /// both ConfigureNode and DeleteNode; an item with only one of them gets the empty editor.
        /// </summary>
        void treeList_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e) {
            MultiQueryItem item = (treeList.GetDataRecordByNode(e.Node) as MultiQueryItem);
            if(item != null && item.Actions.HasFlag(MultiQueryItemActions.AddNode)) {
                e.RepositoryItem = repositoryItemButtonEditQueryAdd;
                e.Column.OptionsColumn.AllowEdit = true;

            } else if(item != null && item.Actions.HasFlag(MultiQueryItemActions.ConfigureNode | MultiQueryItemActions.DeleteNode)) {
                e.RepositoryItem = repositoryItemButtonEditQueryControl;
                e.Column.OptionsColumn.AllowEdit = true;

            } else {
                e.RepositoryItem = nullRepositoryItem;
            }
        }

        /// <summary>
        /// Runs after AddQuery handlers return and treats the last root node as the one holding
        /// queries: its check state is recomputed, and its last child, if any, gets focus.
        /// </summary>
        void repositoryItemButtonEditQueryAdd_ButtonClick(object sender, ButtonPressedEventArgs e) {
            RaiseRunQueryBuilder();
            UpdateState(treeList.Nodes.LastNode);
            if (treeList.Nodes.LastNode.Nodes.Count > 0) {
                TreeListNode updatenode = treeList.Nodes.LastNode.LastNode;
                this.treeList.FocusedNode = updatenode;
            }
        }

        /// <summary>
        /// Only the button tagged "Configure" configures; any other tag is handled as delete.
        /// Delete removes the focused node from the last root, unchecks that root, recomputes
        /// states, then reports the new list state.
        /// </summary>
        void repositoryItemButtonEditQueryControl_ButtonClick(object sender, ButtonPressedEventArgs e) {
            if(e.Button.Tag.ToString() == "Configure")
                RaiseConfigureQuery();
            else {
                RaiseDeleteQuery();
                treeList.Nodes.LastNode.Nodes.Remove(treeList.FocusedNode);
                treeList.Nodes.LastNode.Checked = false;
                UpdateState(treeList.Nodes.LastNode);
                RaiseListStateChanged();
            }

        }

        /// <summary>
        /// Works bottom-up so each parent sees its children's final states; nodes without children
        /// keep their state. The flag named hasUncheckedNodes stays true only when every child is
        /// Checked. Example: children Checked and Unchecked give Indeterminate; all Unchecked gives
        /// Unchecked; all Checked gives Checked.
        /// </summary>
        static private void UpdateState(TreeListNode node) {
            if(!node.HasChildren)
                return;

            foreach(TreeListNode childNode in node.Nodes) {
                UpdateState(childNode);
            }

            bool hasUncheckedNodes;
            bool hasCheckedNodes;
            hasUncheckedNodes = true;
            hasCheckedNodes = false;
            foreach(TreeListNode childNode in node.Nodes) {
                if(childNode.CheckState != CheckState.Checked)
                    hasUncheckedNodes = false;
                if(childNode.CheckState != CheckState.Unchecked)
                    hasCheckedNodes = true;
            }

            if(hasUncheckedNodes)
                node.CheckState = CheckState.Checked;
            else if(hasCheckedNodes)
                node.CheckState = CheckState.Indeterminate;
            else
                node.CheckState = CheckState.Unchecked;
        }

        /// <summary>
        /// Blocks the in-place editor unless the focused item has at least one of the three action
        /// flags; here any single flag is enough.
        /// </summary>
        void treeList_ShowingEditor(object sender, CancelEventArgs e) {
            MultiQueryItem item = GetFocusedItem();
            e.Cancel = (item.Actions & (MultiQueryItemActions.AddNode | MultiQueryItemActions.DeleteNode | MultiQueryItemActions.ConfigureNode)) == 0;
        }

        /// <summary>
        /// No master-detail runner is provided; callers receive null.
        /// </summary>
        public MasterDetailRunnerBase CreateMasterDetailRunner() {
            return null;
        }

        /// <summary>
        /// The enabled state is not applied anywhere in this view.
        /// </summary>
        public void SetEditRelationEnabled(bool enabled) {

        }
        #endregion

        /// <summary>
        /// Header text comes from the report designer localizer.
        /// </summary>
        public override string HeaderDescription {
            get { return ReportDesignerLocalizer.GetString(ReportBoxDesignerStringId.Wizard_ConfigureReportTemplateQuery_Description); }
        }

        #region Component Designer generated code

        /// <summary>
        /// Binds the tree with CheckBoxFieldName Selected, KeyFieldName Id and ParentFieldName
        /// ParentId, enables recursive checking and wires every handler above. The content uses a
        /// table layout: tree at 75%, a 12-pixel gap, list at 25%, labels on an auto-sized top row,
        /// and a bottom separator that is never shown.
        /// </summary>
        void InitializeComponent() {
            EditorButtonImageOptions editorButtonImageOptions1 = new EditorButtonImageOptions();
            SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject2 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject3 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject4 = new SerializableAppearanceObject();
            EditorButtonImageOptions editorButtonImageOptions2 = new EditorButtonImageOptions();
            SerializableAppearanceObject serializableAppearanceObject5 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject6 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject7 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject8 = new SerializableAppearanceObject();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConfigureReportTemplateQueryPageView));
            ColumnDefinition columnDefinition1 = new ColumnDefinition();
            ColumnDefinition columnDefinition2 = new ColumnDefinition();
            ColumnDefinition columnDefinition3 = new ColumnDefinition();
            RowDefinition rowDefinition1 = new RowDefinition();
            RowDefinition rowDefinition2 = new RowDefinition();
            RowDefinition rowDefinition3 = new RowDefinition();
            this.treeList = new ConfigureTemplateQueryTreeList();
            this.nameColumn = new TreeListColumn();
            this.typeColumn = new TreeListColumn();
            this.repositoryItemButtonEditQueryAdd = new RepositoryItemButtonEdit();
            this.repositoryItemButtonEditQueryControl = new RepositoryItemButtonEdit();
            this.separatorBottom = new LabelControl();
            this.layoutControlContent = new LayoutControl();
            this.lblTemplateFields = new LabelControl();
            this.lblDataSourceStructure = new LabelControl();
            this.listBox = new ImageListBoxControl();
            this.layoutGroupContent = new LayoutControlGroup();
            this.layoutItemSeparatorBottom = new LayoutControlItem();
            this.layoutItemTreeList = new LayoutControlItem();
            this.layoutItemListBox = new LayoutControlItem();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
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
            ((ISupportInitialize)(this.treeList)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemButtonEditQueryAdd)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemButtonEditQueryControl)).BeginInit();
            ((ISupportInitialize)(this.layoutControlContent)).BeginInit();
            this.layoutControlContent.SuspendLayout();
            ((ISupportInitialize)(this.listBox)).BeginInit();
            ((ISupportInitialize)(this.layoutGroupContent)).BeginInit();
            ((ISupportInitialize)(this.layoutItemSeparatorBottom)).BeginInit();
            ((ISupportInitialize)(this.layoutItemTreeList)).BeginInit();
            ((ISupportInitialize)(this.layoutItemListBox)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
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
            // separatorTop
            // 
            resources.ApplyResources(this.separatorTop, "separatorTop");
            // 
            // panelBaseContent
            // 
            this.panelBaseContent.Controls.Add(this.layoutControlContent);
            // 
            // treeList
            // 
            this.treeList.CheckBoxFieldName = "Selected";
            this.treeList.Columns.AddRange(new TreeListColumn[] {
            this.nameColumn,
            this.typeColumn});
            this.treeList.KeyFieldName = "Id";
            resources.ApplyResources(this.treeList, "treeList");
            this.treeList.Name = "treeList";
            this.treeList.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this.treeList.OptionsSelection.InvertSelection = true;
            this.treeList.OptionsView.EnableAppearanceOddRow = true;
            this.treeList.OptionsView.ShowCheckBoxes = true;
            this.treeList.OptionsView.ShowColumns = false;
            this.treeList.OptionsView.ShowHorzLines = false;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.OptionsView.ShowVertLines = false;
            this.treeList.ParentFieldName = "ParentId";
            this.treeList.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemButtonEditQueryAdd,
            this.repositoryItemButtonEditQueryControl});
            this.treeList.CreateCustomNode += new CreateCustomNodeEventHandler(this.treeList_CreateCustomNode);
            this.treeList.CustomNodeCellEdit += new GetCustomNodeCellEditEventHandler(this.treeList_CustomNodeCellEdit);
            this.treeList.BeforeExpand += new BeforeExpandEventHandler(this.treeList_BeforeExpand);
            this.treeList.BeforeCheckNode += new CheckNodeEventHandler(this.treeList_BeforeCheckNode);
            this.treeList.AfterCheckNode += new NodeEventHandler(this.treeList_AfterCheckNode);
            this.treeList.ShowingEditor += new CancelEventHandler(this.treeList_ShowingEditor);
            // 
            // nameColumn
            // 
            resources.ApplyResources(this.nameColumn, "nameColumn");
            this.nameColumn.FieldName = "DisplayName";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.OptionsColumn.AllowEdit = false;
            this.nameColumn.OptionsColumn.ReadOnly = true;
            this.nameColumn.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            // 
            // typeColumn
            // 
            resources.ApplyResources(this.typeColumn, "typeColumn");
            this.typeColumn.FieldName = "Type";
            this.typeColumn.Name = "typeColumn";
            // 
            // repositoryItemButtonEditQueryAdd
            // 
            resources.ApplyResources(this.repositoryItemButtonEditQueryAdd, "repositoryItemButtonEditQueryAdd");
            this.repositoryItemButtonEditQueryAdd.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("repositoryItemButtonEditQueryAdd.Buttons"))))});
            this.repositoryItemButtonEditQueryAdd.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemButtonEditQueryAdd.Name = "repositoryItemButtonEditQueryAdd";
            this.repositoryItemButtonEditQueryAdd.ReadOnly = true;
            this.repositoryItemButtonEditQueryAdd.TextEditStyle = TextEditStyles.HideTextEditor;
            this.repositoryItemButtonEditQueryAdd.ButtonClick += new ButtonPressedEventHandler(this.repositoryItemButtonEditQueryAdd_ButtonClick);
            // 
            // repositoryItemButtonEditQueryControl
            // 
            resources.ApplyResources(this.repositoryItemButtonEditQueryControl, "repositoryItemButtonEditQueryControl");
            this.repositoryItemButtonEditQueryControl.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("repositoryItemButtonEditQueryControl.Buttons"))), resources.GetString("repositoryItemButtonEditQueryControl.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonEditQueryControl.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonEditQueryControl.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonEditQueryControl.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonEditQueryControl.Buttons5"))), editorButtonImageOptions1, new KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("repositoryItemButtonEditQueryControl.Buttons6"), resources.GetString("repositoryItemButtonEditQueryControl.Buttons7"), ((SuperToolTip)(resources.GetObject("repositoryItemButtonEditQueryControl.Buttons8"))), ((ToolTipAnchor)(resources.GetObject("repositoryItemButtonEditQueryControl.Buttons9")))),
            new EditorButton(((ButtonPredefines)(resources.GetObject("repositoryItemButtonEditQueryControl.Buttons10"))), resources.GetString("repositoryItemButtonEditQueryControl.Buttons11"), ((int)(resources.GetObject("repositoryItemButtonEditQueryControl.Buttons12"))), ((bool)(resources.GetObject("repositoryItemButtonEditQueryControl.Buttons13"))), ((bool)(resources.GetObject("repositoryItemButtonEditQueryControl.Buttons14"))), ((bool)(resources.GetObject("repositoryItemButtonEditQueryControl.Buttons15"))), editorButtonImageOptions2, new KeyShortcut(Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, resources.GetString("repositoryItemButtonEditQueryControl.Buttons16"), resources.GetString("repositoryItemButtonEditQueryControl.Buttons17"), ((SuperToolTip)(resources.GetObject("repositoryItemButtonEditQueryControl.Buttons18"))), ((ToolTipAnchor)(resources.GetObject("repositoryItemButtonEditQueryControl.Buttons19"))))});
            this.repositoryItemButtonEditQueryControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemButtonEditQueryControl.Name = "repositoryItemButtonEditQueryControl";
            this.repositoryItemButtonEditQueryControl.ReadOnly = true;
            this.repositoryItemButtonEditQueryControl.TextEditStyle = TextEditStyles.HideTextEditor;
            this.repositoryItemButtonEditQueryControl.ButtonClick += new ButtonPressedEventHandler(this.repositoryItemButtonEditQueryControl_ButtonClick);
            // 
            // separatorBottom
            // 
            resources.ApplyResources(this.separatorBottom, "separatorBottom");
            this.separatorBottom.LineLocation = LineLocation.Center;
            this.separatorBottom.LineOrientation = LabelLineOrientation.Horizontal;
            this.separatorBottom.LineVisible = true;
            this.separatorBottom.Name = "separatorBottom";
            this.separatorBottom.StyleController = this.layoutControlContent;
            // 
            // layoutControlContent
            // 
            this.layoutControlContent.AllowCustomization = false;
            this.layoutControlContent.Controls.Add(this.lblTemplateFields);
            this.layoutControlContent.Controls.Add(this.lblDataSourceStructure);
            this.layoutControlContent.Controls.Add(this.listBox);
            this.layoutControlContent.Controls.Add(this.separatorBottom);
            this.layoutControlContent.Controls.Add(this.treeList);
            resources.ApplyResources(this.layoutControlContent, "layoutControlContent");
            this.layoutControlContent.Name = "layoutControlContent";
            this.layoutControlContent.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(685, 247, 896, 629);
            this.layoutControlContent.Root = this.layoutGroupContent;
            // 
            // lblTemplateFields
            // 
            resources.ApplyResources(this.lblTemplateFields, "lblTemplateFields");
            this.lblTemplateFields.Name = "lblTemplateFields";
            this.lblTemplateFields.StyleController = this.layoutControlContent;
            // 
            // lblDataSourceStructure
            // 
            resources.ApplyResources(this.lblDataSourceStructure, "lblDataSourceStructure");
            this.lblDataSourceStructure.Name = "lblDataSourceStructure";
            this.lblDataSourceStructure.StyleController = this.layoutControlContent;
            // 
            // listBox
            // 
            this.listBox.Cursor = Cursors.Default;
            resources.ApplyResources(this.listBox, "listBox");
            this.listBox.Name = "listBox";
            this.listBox.SelectionMode = SelectionMode.None;
            this.listBox.StyleController = this.layoutControlContent;
            // 
            // layoutGroupContent
            // 
            this.layoutGroupContent.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutGroupContent.GroupBordersVisible = false;
            this.layoutGroupContent.Items.AddRange(new BaseLayoutItem[] {
            this.layoutItemSeparatorBottom,
            this.layoutItemTreeList,
            this.layoutItemListBox,
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutGroupContent.LayoutMode = LayoutMode.Table;
            this.layoutGroupContent.Name = "Root";
            columnDefinition1.SizeType = SizeType.Percent;
            columnDefinition1.Width = 75D;
            columnDefinition2.SizeType = SizeType.Absolute;
            columnDefinition2.Width = 12D;
            columnDefinition3.SizeType = SizeType.Percent;
            columnDefinition3.Width = 25D;
            this.layoutGroupContent.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new ColumnDefinition[] {
            columnDefinition1,
            columnDefinition2,
            columnDefinition3});
            rowDefinition1.Height = 24D;
            rowDefinition1.SizeType = SizeType.AutoSize;
            rowDefinition2.Height = 100D;
            rowDefinition2.SizeType = SizeType.Percent;
            rowDefinition3.Height = 10D;
            rowDefinition3.SizeType = SizeType.Absolute;
            this.layoutGroupContent.OptionsTableLayoutGroup.RowDefinitions.AddRange(new RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3});
            this.layoutGroupContent.Size = new Size(606, 337);
            this.layoutGroupContent.TextVisible = false;
            // 
            // layoutItemSeparatorBottom
            // 
            this.layoutItemSeparatorBottom.Control = this.separatorBottom;
            this.layoutItemSeparatorBottom.Location = new Point(0, 307);
            this.layoutItemSeparatorBottom.Name = "layoutItemSeparatorBottom";
            this.layoutItemSeparatorBottom.OptionsTableLayoutItem.ColumnSpan = 3;
            this.layoutItemSeparatorBottom.OptionsTableLayoutItem.RowIndex = 2;
            this.layoutItemSeparatorBottom.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutItemSeparatorBottom.Size = new Size(586, 10);
            this.layoutItemSeparatorBottom.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, -6);
            this.layoutItemSeparatorBottom.TextSize = new Size(0, 0);
            this.layoutItemSeparatorBottom.TextVisible = false;
            this.layoutItemSeparatorBottom.Visibility = LayoutVisibility.Never;
            // 
            // layoutItemTreeList
            // 
            this.layoutItemTreeList.Control = this.treeList;
            this.layoutItemTreeList.Location = new Point(0, 24);
            this.layoutItemTreeList.Name = "layoutItemTreeList";
            this.layoutItemTreeList.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutItemTreeList.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutItemTreeList.Size = new Size(430, 283);
            this.layoutItemTreeList.TextSize = new Size(0, 0);
            this.layoutItemTreeList.TextVisible = false;
            // 
            // layoutItemListBox
            // 
            this.layoutItemListBox.Control = this.listBox;
            this.layoutItemListBox.Location = new Point(442, 24);
            this.layoutItemListBox.Name = "layoutItemListBox";
            this.layoutItemListBox.OptionsTableLayoutItem.ColumnIndex = 2;
            this.layoutItemListBox.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutItemListBox.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutItemListBox.Size = new Size(144, 283);
            this.layoutItemListBox.TextSize = new Size(0, 0);
            this.layoutItemListBox.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lblDataSourceStructure;
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Size = new Size(430, 24);
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.lblTemplateFields;
            this.layoutControlItem2.Location = new Point(442, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.OptionsTableLayoutItem.ColumnIndex = 2;
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.Size = new Size(144, 24);
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // ConfigureReportTemplateQueryPageView
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "ConfigureReportTemplateQueryPageView";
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
            ((ISupportInitialize)(this.treeList)).EndInit();
            ((ISupportInitialize)(this.repositoryItemButtonEditQueryAdd)).EndInit();
            ((ISupportInitialize)(this.repositoryItemButtonEditQueryControl)).EndInit();
            ((ISupportInitialize)(this.layoutControlContent)).EndInit();
            this.layoutControlContent.ResumeLayout(false);
            ((ISupportInitialize)(this.listBox)).EndInit();
            ((ISupportInitialize)(this.layoutGroupContent)).EndInit();
            ((ISupportInitialize)(this.layoutItemSeparatorBottom)).EndInit();
            ((ISupportInitialize)(this.layoutItemTreeList)).EndInit();
            ((ISupportInitialize)(this.layoutItemListBox)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
