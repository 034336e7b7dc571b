// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The wizard page view base, the master-detail grouping page's interfaces and data, the tree look-up editor and its events.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.XtraReports.DataProviders;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace DevExpress.Data.XtraReports.DataProviders
{
    public class ColumnInfo
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }
    }

    public class MasterDetailQueryInfo
    {
        public string DisplayName { get; set; }
        public bool Checked { get; set; }
        public List<MasterDetailQueryInfo> Relations { get; } = new List<MasterDetailQueryInfo>();
    }
}

namespace DevExpress.XtraReports.Wizards
{
    public class GroupingLevelInfo
    {
        public string DisplayName { get; set; }
    }
}

namespace DevExpress.DataAccess.UI.Wizard.Views
{
    /// <summary>A wizard page: header, content panel and the previous/next/finish buttons.</summary>
    public class WizardViewBase : UserControl
    {
        /// <summary>
        /// This stub creates these parts but never adds them to the layout or to the control's
        /// Controls, so it shows an empty page. The public wizard view lays out its header, content
        /// panel and previous, next and finish buttons.
        /// </summary>
        protected LayoutControl layoutControlBase = new LayoutControl();
        protected LayoutControlGroup layoutGroupBase = new LayoutControlGroup();
        protected LayoutControlItem layoutItemFinishButton = new LayoutControlItem();
        protected LayoutControlItem layoutItemNextButton = new LayoutControlItem();
        protected LayoutControlItem layoutItemHeaderLabel = new LayoutControlItem();
        protected LayoutControlItem layoutItemSeparatorTop = new LayoutControlItem();
        protected LayoutControlItem layoutItemPreviousButton = new LayoutControlItem();
        protected LayoutControlItem layoutItemBaseContentPanel = new LayoutControlItem();
        protected LayoutControlItem layoutItemAdditionalButtons = new LayoutControlItem();
        protected PanelControl panelBaseContent = new PanelControl();
        protected PanelControl panelAdditionalButtons = new PanelControl();
        protected SimpleButton buttonFinish = new SimpleButton();
        protected SimpleButton buttonNext = new SimpleButton();
        protected SimpleButton buttonPrevious = new SimpleButton();
        protected LabelControl labelHeader = new LabelControl();
        protected LabelControl separatorTop = new LabelControl();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public virtual string HeaderDescription => string.Empty;
    }
}

namespace DevExpress.XtraReports.Wizards.Views
{
    public interface IAddGroupingLevelPageView
    {
        event EventHandler ActiveAvailableColumnsChanged;
        event EventHandler ActiveGroupingLevelChanged;
        event EventHandler AddGroupingLevelClicked;
        event EventHandler RemoveGroupingLevelClicked;
        event EventHandler CombineGroupingLevelClicked;
        event EventHandler GroupingLevelDownClicked;
        event EventHandler GroupingLevelUpClicked;
        void FillAvailableColumns(ColumnInfo[] columns);
        void FillGroupingLevels(GroupingLevelInfo[] groupingLevels);
        ColumnInfo[] GetActiveAvailableColumns();
        GroupingLevelInfo GetActiveGroupingLevel();
        void SetActiveGroupingLevel(GroupingLevelInfo groupingLevel);
        void EnableAddGroupingLevelButton(bool enable);
        void EnableCombineGroupingLevelButton(bool enable);
        void EnableRemoveGroupingLevelButton(bool enable);
        void EnableGroupingLevelDown(bool enable);
        void EnableGroupingLevelUp(bool enable);
        void ShowWaitIndicator(bool show);
    }

    public interface IMasterDetailAddGroupingLevelPageView : IAddGroupingLevelPageView
    {
        event EventHandler SelectedQueryChanged;
        MasterDetailQueryInfo SelectedQuery { get; set; }
        void Initialize(IEnumerable<MasterDetailQueryInfo> queries);
    }
}

namespace DevExpress.XtraTreeList
{
    public class VirtualTreeGetChildNodesInfo : EventArgs
    {
        public object Node { get; set; }
        public System.Collections.IList Children { get; set; }
    }

    public class VirtualTreeGetCellValueInfo : EventArgs
    {
        public object Node { get; set; }
        public object CellData { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class CustomDisplayTextEventArgs : EventArgs
    {
        public object Value { get; set; }
        public string DisplayText { get; set; }
    }

    public enum ResizeMode { Default, FrameResize }

    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTreeListLookUpEdit : RepositoryItemLookUpEditBase
    {
        public Size PopupFormMinSize { get; set; }
        public Size PopupFormSize { get; set; }
        public DevExpress.XtraEditors.Controls.ResizeMode PopupResizeMode { get; set; }
        public DevExpress.XtraTreeList.TreeList TreeList { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    public class TreeListLookUpEdit : ButtonEdit
    {
        /// <summary>
        /// In this stub this is a separate instance from the Properties that ButtonEdit holds, so a
        /// setting made through one is not seen through the other. In the public editor, both names
        /// give the same repository item.
        /// </summary>
        public new Repository.RepositoryItemTreeListLookUpEdit Properties { get; } = new Repository.RepositoryItemTreeListLookUpEdit();
        /// <summary>
        /// This stub never raises either event. The public editor raises QueryPopUp before it opens
        /// its popup, and a cancel keeps the popup closed. It raises CustomDisplayText when it
        /// formats the text it shows.
        /// </summary>
        public event System.ComponentModel.CancelEventHandler QueryPopUp;
        public event Controls.CustomDisplayTextEventHandler CustomDisplayText;
    }
}

namespace DevExpress.XtraTreeList
{
    public enum LineStyle { None, Percent50, Solid }
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus }
    public delegate void VirtualTreeGetChildNodesEventHandler(object sender, VirtualTreeGetChildNodesInfo e);
    public delegate void VirtualTreeGetCellValueEventHandler(object sender, VirtualTreeGetCellValueInfo e);

    public class TreeListOptionsView
    {
        public bool AllowHtmlDrawHeaders { get; set; }
        public bool ExpandButtonCentered { get; set; } = true;
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public bool ShowButtons { get; set; } = true;
        public bool ShowColumns { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowIndentAsRowStyle { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowRoot { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool EnableAppearanceOddRow { get; set; }
        public bool ShowCheckBoxes { get; set; }
    }

    public class TreeListOptionsBehavior
    {
        public bool AllowExpandOnDblClick { get; set; } = true;
        public bool AutoChangeParent { get; set; } = true;
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool EnableFiltering { get; set; }
        public bool ResizeNodes { get; set; } = true;
        /// <summary>Whether checking a node checks its children (and sets its parents' states).</summary>
        public bool AllowRecursiveNodeChecking { get; set; }
    }

    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
    }

    public class TreeListOptionsPrint
    {
        public bool PrintHorzLines { get; set; } = true;
        public bool PrintVertLines { get; set; } = true;
    }

    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowMoveToCustomizationForm { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool ReadOnly { get; set; }
    }
}
