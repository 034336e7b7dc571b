/*
 * Lets the user give each template field a value, either by typing it into a grid or by dragging a
 * data member from a data-source tree onto a grid row. The TemplateFields setter binds the field
 * list to a grid grouped by category, and SetDataSource fills the tree and the value popup and
 * switches between a layout with the tree and one without it. fieldList_DragOver records the
 * dragged leaf's data member in draggedFieldValue, which the grid's DragOver and DragDrop handlers
 * read. A drop writes that member into the Value column and sets IsBindingValue, while a typed
 * edit clears it. Bound values are then shown in brackets, and each row gets an editor masked to
 * its field type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Browsing.Design;
using DevExpress.DataAccess;
using DevExpress.DataAccess.UI.Wizard.Views;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Wizards;
using DevExpress.XtraReports.Wizards.Localization;
using DevExpress.XtraReports.Wizards.Templates;
using DevExpress.XtraReports.Wizards.Views;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Padding = DevExpress.XtraLayout.Utils.Padding;

namespace DevExpress.XtraReports.Wizards.Views {
    [ToolboxItem(false)]
    public class MapReportTemplateFieldsPageView : WizardViewBase, IMapReportTemplateFieldsPageView {
        /// <summary>
        /// Stays null until SetDataSource runs, because only InitializeLayout assigns it.
        /// </summary>
        string headerDescription;
        IContainer components;
        LayoutControl layoutControl1;
        LayoutControlGroup layoutControlGroup1;
        TemplateDataSourceNativeTreeList fieldList;
        LayoutControlItem layoutControlItem1;
        GridControl gridControl1;
        GridView gridView1;
        GridColumn templateFieldNameColumn;
        GridColumn templateFieldValueColumn;
        GridColumn templateFieldCategoryColumn;
        RepositoryItemPopupContainerEdit repositoryItemTemplateFieldValueEdit;
        LayoutControlItem layoutControlItem3;
        RepositoryItemImageComboBox repositoryItemImageComboBox1;
        SplitterItem splitterItem1;
        LayoutControlGroup layoutControlGroup2;
        /// <summary>
        /// Starts as an empty list, and the setter swaps null for an empty list, so the getter
        /// never returns null.
        /// </summary>
        IEnumerable<TemplateField> templateFields = new List<TemplateField>();
        /// <summary>
        /// Holds the data member of the tree leaf being dragged; an empty string means nothing can
        /// be dropped. The tree's DragOver writes it and the grid's drag handlers read it, and
        /// nothing clears it after a drop.
        /// </summary>
        string draggedFieldValue = String.Empty;
        public MapReportTemplateFieldsPageView() {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the repository item; InitializeData
            // later casts PopupControl back to DataMemberPopupContainerControl, so a popup of
            // another type would make that cast throw.
            repositoryItemTemplateFieldValueEdit.PopupControl = new DataMemberPopupContainerControl();
            // Gives the grid its own tooltip controller so row tooltips come from
            // ToolTipController_GetActiveObjectInfo.
            gridControl1.ToolTipController = new ToolTipController();
            gridControl1.ToolTipController.GetActiveObjectInfo += ToolTipController_GetActiveObjectInfo;
            InitImages();
        }

        /// <summary>
        /// Loads SVG or raster icons according to the global setting; the indexes from
        /// GetImageIndex refer to whichever collection is loaded.
        /// </summary>
        void InitImages() {
            if(WindowsFormsSettings.GetAllowDefaultSvgImages()) {
                repositoryItemImageComboBox1.SmallImages = ColumnImageProvider.Instance.CreateSvgImageCollection();
                return;
            }
            repositoryItemImageComboBox1.SmallImages = ColumnImageProvider.Instance.CreateImageCollection();
        }

        public override string HeaderDescription {
            get { return headerDescription; }
        }
        public IEnumerable<TemplateField> TemplateFields {
            get { return templateFields; }
            set {
                templateFields = value ?? new List<TemplateField>();
                // Rebuilds the combo items on every set so the read-only name column, which uses
                // this combo as its editor, shows each field's DisplayName with a type icon.
                repositoryItemImageComboBox1.Items.Clear();
                repositoryItemImageComboBox1.Items.AddRange(templateFields.Select(x =>
                    new ImageComboBoxItem(x.DisplayName, GetImageIndex(x))).ToArray());
                gridControl1.DataSource = templateFields;
                // Runs after binding because the view is grouped by Category (GroupCount is 1).
                ExpandGridViewGroups();
            }
        }

        int GetImageIndex(TemplateField templateField) {
            // The icon is chosen from the field's CLR Type via its type specifics.
            TypeSpecifics specifics = new TypeSpecificsService().GetTypeSpecifics(templateField.Type);
            return ColumnImageProvider.Instance.GetColumnImageIndex(null, specifics);
        }

        void ExpandGridViewGroups() {
            // Group rows carry negative handles, and this expands the group row whose handle is
            // -1.
            gridView1.ExpandGroupRow(-1);
        }

        /// <summary>
        /// With a data source, the tree and popup are filled and the header shows the mapping
        /// description with left padding 10. With null, the tree and splitter are hidden, the popup
        /// button is hidden, left padding is 8 and the static-values description is used.
        /// </summary>
        public void SetDataSource(object dataSource, string dataSourceName, string dataMember) {
            if(dataSource != null) {
                InitializeData(dataSource, dataSourceName, dataMember);
                InitializeLayout(false, new Padding(10, 10, 5, 10), ReportBoxDesignerStringId.Wizard_MapReportTemplateFields_Description);
                return;
            }
            InitializeLayout(true, new Padding(8, 10, 5, 10), ReportBoxDesignerStringId.Wizard_MapReportTemplateFieldsToStaticValues_Description);
        }

        void InitializeData(object dataSource, string dataSourceName, string dataMember) {
            fieldList.SetDataSource(dataSource, dataSourceName, dataMember, false);
            fieldList.ExpandToLevel(1);
            ((DataMemberPopupContainerControl)repositoryItemTemplateFieldValueEdit.PopupControl).SetDataSource(dataSource, dataSourceName, dataMember);
        }

        void InitializeLayout(bool dataSourceIsEmpty, Padding padding, ReportBoxDesignerStringId stringId) {
            // The chained assignment gives the tree item and the splitter the same visibility.
            layoutControlItem1.Visibility = splitterItem1.Visibility = dataSourceIsEmpty ? LayoutVisibility.Never : LayoutVisibility.Always;
            layoutControlGroup1.Padding = padding;
            this.headerDescription = ReportDesignerLocalizer.GetString(stringId);
            labelHeader.Text = headerDescription;
            // The value editor is created with one button, so hiding it leaves the value column as
            // plain typed text.
            repositoryItemTemplateFieldValueEdit.Buttons[0].Visible = !dataSourceIsEmpty;
        }

        void ToolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e) {
            // Only grid data rows get a tooltip: a SuperTip with the field's Description and the
            // display name of its Kind.
            if(e.SelectedControl != gridControl1)
                return;
            GridHitInfo hitInfo = gridView1.CalcHitInfo(e.ControlMousePosition);
            if(hitInfo.InDataRow) {
                TemplateField templateField = gridView1.GetRow(hitInfo.RowHandle) as TemplateField;
                if(templateField != null)
                    e.Info = new ToolTipControlInfo(hitInfo.RowHandle, templateField.Description, templateField.Kind.GetDisplayTypeName()){ToolTipType = ToolTipType.SuperTip};
            }
        }

        void fieldList_DragOver(object sender, DragEventArgs e) {
            // The tree itself never accepts a drop; this handler only records what is being
            // dragged.
            e.Effect = DragDropEffects.None;
            DXDragEventArgs args = e.GetDXDragEventArgs((TreeList)sender);
            DataMemberListNode node = args.Node as DataMemberListNode;
            // Only data-member nodes without children count as values; any other node resets the
            // field to empty, so the grid refuses the drop.
            draggedFieldValue = (node != null && node.IsDataMemberNode && node.Nodes.Count == 0) ? node.DataMember : String.Empty;
        }

        void fieldList_CalcNodeDragImageIndex(object sender, CalcNodeDragImageIndexEventArgs e) {
            // An index of -1 shows no image beside the dragged node.
            e.ImageIndex = -1;
        }

        void gridControl1_DragOver(object sender, DragEventArgs e) {
            e.Effect = DragDropEffects.None;
            // Hovering over a group row expands it so its hidden rows can be reached; a data row
            // gets focus and the Copy effect.
            if(draggedFieldValue != String.Empty) {
                GridHitInfo hitInfo = gridView1.CalcHitInfo(gridControl1.PointToClient(new Point(e.X, e.Y)));
                if(hitInfo.InGroupRow)
                    gridView1.ExpandGroupRow(hitInfo.RowHandle);
                else if(hitInfo.InDataRow) {
                    gridView1.FocusedRowHandle = hitInfo.RowHandle;
                    e.Effect = DragDropEffects.Copy;
                }
            }
        }
        void gridControl1_DragDrop(object sender, DragEventArgs e) {
            // The hit test is repeated at drop time, and a drop outside a data row does nothing.
            GridHitInfo hitInfo = gridView1.CalcHitInfo(gridControl1.PointToClient(new Point(e.X, e.Y)));
            if(hitInfo.InDataRow) {
                // The flag is set after the value is written, so it ends up true whichever
                // handlers the write raises.
                gridView1.SetRowCellValue(hitInfo.RowHandle, templateFieldValueColumn, draggedFieldValue);
                TemplateField templateField = gridView1.GetRow(hitInfo.RowHandle) as TemplateField;
                if(templateField != null)
                    templateField.IsBindingValue = true;
            }
        }

        void gridControl1_KeyDown(object sender, KeyEventArgs e) {
            // Delete clears the value of the focused row only when that value is not already null,
            // and it marks the key handled.
            if(e.KeyData == Keys.Delete && gridView1.FocusedValue != null) {
                gridView1.SetFocusedRowCellValue(templateFieldValueColumn, null);
                e.Handled = true;
            }
        }

        void gridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e) {
            if(e.Column != templateFieldValueColumn)
                return;
            // For a row that is not a TemplateField or has no Type, no editor is assigned and the
            // column's ColumnEdit applies.
            Type propType = (gridView1.GetRow(e.RowHandle) as TemplateField)?.Type;
            if (propType != null) {
                RepositoryItemPopupContainerEdit cloneItem =
                    (RepositoryItemPopupContainerEdit)repositoryItemTemplateFieldValueEdit.Clone();
                if (propType == typeof(DateTime) || propType == typeof(DateTime?)) {
                    cloneItem.Mask.MaskType = MaskType.DateTimeAdvancingCaret;
                    cloneItem.Mask.UseMaskAsDisplayFormat = true;
                    // Date and nullable date fields get the standard short-date mask, which is
                    // also used for display.
                    cloneItem.Mask.EditMask = "d";
                    e.RepositoryItem = cloneItem;
                }
                else {
                    if(PSNativeMethods.IsNumericalType(propType)) {
                        if(PSNativeMethods.IsFloatType(propType)) {
                            cloneItem.Mask.MaskType = MaskType.RegEx;
                            cloneItem.Mask.ShowPlaceHolders = false;
                            cloneItem.Mask.AutoComplete = AutoCompleteType.Optimistic;
                            // Accepts an optional minus, digits, then optionally the culture's
                            // decimal separator and more digits, e.g. "-12.5".
                            cloneItem.Mask.EditMask = @"\-?\d+(\R.\d+)?";
                        }
                        else {
                            cloneItem.Mask.MaskType = MaskType.Numeric;
                            cloneItem.Mask.EditMask = "d";
                        }
                        e.RepositoryItem = cloneItem;
                    }
                    else
                        e.RepositoryItem = repositoryItemTemplateFieldValueEdit;
                }
            }
        }

        /// <summary>
        /// Any typed change marks the value as literal rather than a data binding.
        /// </summary>
        void gridView1_CellValueChanging(object sender, CellValueChangedEventArgs e) {
            TemplateField templateField = gridView1.GetRow(e.RowHandle) as TemplateField;
            if(templateField != null)
                templateField.IsBindingValue = false;
        }

        void gridView1_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e) {
            if(e.Column == templateFieldValueColumn) {
                TemplateField templateField = gridView1.GetRow(gridView1.GetRowHandle(e.ListSourceRowIndex)) as TemplateField;
                // A bound value such as StringValue "CustomerName" is displayed as
                // "[CustomerName]"; an empty StringValue falls through to the default text.
                if(templateField != null && templateField.IsBindingValue && !String.IsNullOrEmpty(templateField.StringValue)) {
                    e.DisplayText = String.Format("[{0}]", templateField.StringValue);
                    return;
                }
            }
            if(e.Column == templateFieldCategoryColumn && e.Value is TemplateFieldCategory)
                e.DisplayText = ((TemplateFieldCategory)e.Value).GetDisplayTypeName();
        }

        void repositoryItemTemplateFieldValueEdit_BeforePopup(object sender, EventArgs e) {
            // Commits the editor's pending text to the row before the popup opens.
            gridView1.PostEditor();
        }

        /// <summary>
        /// Every comparison for the custom-sorted Category column is marked handled without setting
        /// a result, so the grid does not apply its own ordering.
        /// </summary>
        void gridView1_CustomColumnSort(object sender, CustomColumnSortEventArgs e) {
            e.Handled = true;
        }

        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the tree, a splitter and the grid inside the base content panel. It groups and
        /// sorts the grid by category, turns off most grid customization and wires the drag, key
        /// and edit handlers.
        /// </summary>
        void InitializeComponent() {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MapReportTemplateFieldsPageView));
            ColumnDefinition columnDefinition1 = new ColumnDefinition();
            RowDefinition rowDefinition1 = new RowDefinition();
            layoutControl1 = new LayoutControl();
            gridControl1 = new GridControl();
            gridView1 = new GridView();
            templateFieldNameColumn = new GridColumn();
            repositoryItemImageComboBox1 = new RepositoryItemImageComboBox();
            templateFieldValueColumn = new GridColumn();
            repositoryItemTemplateFieldValueEdit = new RepositoryItemPopupContainerEdit();
            templateFieldCategoryColumn = new GridColumn();
            fieldList = new TemplateDataSourceNativeTreeList();
            layoutControlGroup1 = new LayoutControlGroup();
            layoutControlGroup2 = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            splitterItem1 = new SplitterItem();
            layoutControlItem3 = new LayoutControlItem();
            ((ISupportInitialize)layoutControlBase).BeginInit();
            layoutControlBase.SuspendLayout();
            ((ISupportInitialize)layoutGroupBase).BeginInit();
            ((ISupportInitialize)layoutItemFinishButton).BeginInit();
            ((ISupportInitialize)layoutItemNextButton).BeginInit();
            ((ISupportInitialize)layoutItemHeaderLabel).BeginInit();
            ((ISupportInitialize)layoutItemSeparatorTop).BeginInit();
            ((ISupportInitialize)layoutItemPreviousButton).BeginInit();
            ((ISupportInitialize)panelBaseContent).BeginInit();
            panelBaseContent.SuspendLayout();
            ((ISupportInitialize)layoutItemBaseContentPanel).BeginInit();
            ((ISupportInitialize)layoutItemAdditionalButtons).BeginInit();
            ((ISupportInitialize)panelAdditionalButtons).BeginInit();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)gridControl1).BeginInit();
            ((ISupportInitialize)gridView1).BeginInit();
            ((ISupportInitialize)repositoryItemImageComboBox1).BeginInit();
            ((ISupportInitialize)repositoryItemTemplateFieldValueEdit).BeginInit();
            ((ISupportInitialize)fieldList).BeginInit();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)layoutControlGroup2).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)splitterItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            SuspendLayout();
            // 
            // layoutControlBase
            // 
            layoutControlBase.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(864, 200, 749, 738);
            layoutControlBase.Controls.SetChildIndex(buttonFinish, 0);
            layoutControlBase.Controls.SetChildIndex(buttonNext, 0);
            layoutControlBase.Controls.SetChildIndex(buttonPrevious, 0);
            layoutControlBase.Controls.SetChildIndex(panelBaseContent, 0);
            layoutControlBase.Controls.SetChildIndex(labelHeader, 0);
            layoutControlBase.Controls.SetChildIndex(separatorTop, 0);
            layoutControlBase.Controls.SetChildIndex(panelAdditionalButtons, 0);
            // 
            // panelBaseContent
            // 
            panelBaseContent.Controls.Add(layoutControl1);
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(gridControl1);
            layoutControl1.Controls.Add(fieldList);
            resources.ApplyResources(layoutControl1, "layoutControl1");
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(483, 401, 650, 560);
            layoutControl1.Root = layoutControlGroup1;
            // 
            // gridControl1
            // 
            gridControl1.AllowDrop = true;
            resources.ApplyResources(gridControl1, "gridControl1");
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemTemplateFieldValueEdit, repositoryItemImageComboBox1 });
            gridControl1.ViewCollection.AddRange(new BaseView[] { gridView1 });
            gridControl1.DragDrop += gridControl1_DragDrop;
            gridControl1.DragOver += gridControl1_DragOver;
            gridControl1.KeyDown += gridControl1_KeyDown;
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new GridColumn[] { templateFieldNameColumn, templateFieldValueColumn, templateFieldCategoryColumn });
            gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridView1.GridControl = gridControl1;
            gridView1.GroupCount = 1;
            resources.ApplyResources(gridView1, "gridView1");
            gridView1.GroupSummary.AddRange(new GridSummaryItem[] {
                new GridGroupSummaryItem((SummaryItemType)resources.GetObject("gridView1.GroupSummary"), resources.GetString("gridView1.GroupSummary1"), (GridColumn)resources.GetObject("gridView1.GroupSummary2"), resources.GetString("gridView1.GroupSummary3"))});
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.EditorShowMode = EditorShowMode.MouseDownFocused;
            gridView1.OptionsCustomization.AllowGroup = false;
            gridView1.OptionsCustomization.AllowSort = false;
            gridView1.OptionsFilter.AllowFilterEditor = false;
            gridView1.OptionsMenu.EnableColumnMenu = false;
            gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            gridView1.OptionsNavigation.UseTabKey = false;
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView1.OptionsView.ShowButtonMode = ShowButtonModeEnum.ShowForFocusedRow;
            gridView1.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.ShowIndicator = false;
            gridView1.SortInfo.AddRange(new GridColumnSortInfo[] { new GridColumnSortInfo(templateFieldCategoryColumn, ColumnSortOrder.Ascending) });
            gridView1.CustomRowCellEdit += gridView1_CustomRowCellEdit;
            gridView1.CellValueChanging += gridView1_CellValueChanging;
            gridView1.CustomColumnSort += gridView1_CustomColumnSort;
            gridView1.CustomColumnDisplayText += gridView1_CustomColumnDisplayText;
            // 
            // templateFieldNameColumn
            // 
            resources.ApplyResources(templateFieldNameColumn, "templateFieldNameColumn");
            templateFieldNameColumn.ColumnEdit = repositoryItemImageComboBox1;
            templateFieldNameColumn.FieldName = "DisplayName";
            templateFieldNameColumn.Name = "templateFieldNameColumn";
            templateFieldNameColumn.OptionsColumn.AllowEdit = false;
            templateFieldNameColumn.OptionsColumn.AllowFocus = false;
            templateFieldNameColumn.OptionsColumn.AllowMove = false;
            templateFieldNameColumn.OptionsColumn.AllowShowHide = false;
            templateFieldNameColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
            templateFieldNameColumn.OptionsColumn.ReadOnly = true;
            templateFieldNameColumn.OptionsFilter.AllowAutoFilter = false;
            templateFieldNameColumn.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemImageComboBox1
            // 
            resources.ApplyResources(repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
            repositoryItemImageComboBox1.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("repositoryItemImageComboBox1.Buttons")) });
            repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // templateFieldValueColumn
            // 
            resources.ApplyResources(templateFieldValueColumn, "templateFieldValueColumn");
            templateFieldValueColumn.ColumnEdit = repositoryItemTemplateFieldValueEdit;
            templateFieldValueColumn.FieldName = "Value";
            templateFieldValueColumn.Name = "templateFieldValueColumn";
            templateFieldValueColumn.OptionsColumn.AllowMove = false;
            templateFieldValueColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
            templateFieldValueColumn.OptionsFilter.AllowAutoFilter = false;
            templateFieldValueColumn.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemTemplateFieldValueEdit
            // 
            resources.ApplyResources(repositoryItemTemplateFieldValueEdit, "repositoryItemTemplateFieldValueEdit");
            repositoryItemTemplateFieldValueEdit.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("repositoryItemTemplateFieldValueEdit.Buttons")) });
            repositoryItemTemplateFieldValueEdit.Name = "repositoryItemTemplateFieldValueEdit";
            repositoryItemTemplateFieldValueEdit.PopupFormMinSize = new Size(300, 175);
            repositoryItemTemplateFieldValueEdit.ShowDropDown = ShowDropDown.Never;
            repositoryItemTemplateFieldValueEdit.ShowPopupCloseButton = false;
            repositoryItemTemplateFieldValueEdit.TextEditStyle = TextEditStyles.Standard;
            repositoryItemTemplateFieldValueEdit.UsePopupControlMinSize = true;
            repositoryItemTemplateFieldValueEdit.BeforePopup += repositoryItemTemplateFieldValueEdit_BeforePopup;
            // 
            // templateFieldCategoryColumn
            // 
            resources.ApplyResources(templateFieldCategoryColumn, "templateFieldCategoryColumn");
            templateFieldCategoryColumn.FieldName = "Category";
            templateFieldCategoryColumn.Name = "templateFieldCategoryColumn";
            templateFieldCategoryColumn.OptionsColumn.AllowEdit = false;
            templateFieldCategoryColumn.OptionsColumn.AllowMove = false;
            templateFieldCategoryColumn.SortMode = ColumnSortMode.Custom;
            // 
            // fieldList
            // 
            fieldList.DraggedNode = null;
            resources.ApplyResources(fieldList, "fieldList");
            fieldList.Name = "fieldList";
            fieldList.OptionsBehavior.Editable = false;
            fieldList.OptionsDragAndDrop.DragNodesMode = DragNodesMode.Single;
            fieldList.OptionsDragAndDrop.ExpandNodeOnDrag = false;
            fieldList.OptionsNavigation.UseTabKey = false;
            fieldList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFocus;
            fieldList.OptionsView.ShowHorzLines = false;
            fieldList.OptionsView.ShowIndicator = false;
            fieldList.OptionsView.ShowVertLines = false;
            fieldList.ShowParametersNode = true;
            fieldList.CalcNodeDragImageIndex += fieldList_CalcNodeDragImageIndex;
            fieldList.DragOver += fieldList_DragOver;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlGroup2 });
            layoutControlGroup1.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            layoutControlGroup1.Name = "Root";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition1.Width = 100D;
            layoutControlGroup1.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new ColumnDefinition[] { columnDefinition1 });
            rowDefinition1.Height = 100D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            layoutControlGroup1.OptionsTableLayoutGroup.RowDefinitions.AddRange(new RowDefinition[] { rowDefinition1 });
            layoutControlGroup1.Size = new Size(606, 337);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.GroupBordersVisible = false;
            layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, splitterItem1, layoutControlItem3 });
            layoutControlGroup2.Location = new Point(0, 0);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Size = new Size(586, 322);
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = fieldList;
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(214, 322);
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // splitterItem1
            // 
            splitterItem1.AllowHotTrack = true;
            splitterItem1.Location = new Point(214, 0);
            splitterItem1.Name = "splitterItem1";
            splitterItem1.Size = new Size(5, 322);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = gridControl1;
            layoutControlItem3.Location = new Point(219, 0);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.OptionsTableLayoutItem.ColumnIndex = 2;
            layoutControlItem3.Size = new Size(367, 322);
            layoutControlItem3.TextSize = new Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // MapReportTemplateFieldsPageView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Name = "MapReportTemplateFieldsPageView";
            ((ISupportInitialize)layoutControlBase).EndInit();
            layoutControlBase.ResumeLayout(false);
            ((ISupportInitialize)layoutGroupBase).EndInit();
            ((ISupportInitialize)layoutItemFinishButton).EndInit();
            ((ISupportInitialize)layoutItemNextButton).EndInit();
            ((ISupportInitialize)layoutItemHeaderLabel).EndInit();
            ((ISupportInitialize)layoutItemSeparatorTop).EndInit();
            ((ISupportInitialize)layoutItemPreviousButton).EndInit();
            ((ISupportInitialize)panelBaseContent).EndInit();
            panelBaseContent.ResumeLayout(false);
            ((ISupportInitialize)layoutItemBaseContentPanel).EndInit();
            ((ISupportInitialize)layoutItemAdditionalButtons).EndInit();
            ((ISupportInitialize)panelAdditionalButtons).EndInit();
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)gridControl1).EndInit();
            ((ISupportInitialize)gridView1).EndInit();
            ((ISupportInitialize)repositoryItemImageComboBox1).EndInit();
            ((ISupportInitialize)repositoryItemTemplateFieldValueEdit).EndInit();
            ((ISupportInitialize)fieldList).EndInit();
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)layoutControlGroup2).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)splitterItem1).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
