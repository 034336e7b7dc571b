/*
 * Defines the view side of the band collection editor. Whoever drives the view reads and writes
 * the edited band collection and the object shown in the property grid. It enables or disables the
 * add, remove, move and property grid controls, and listens to the view's button, tree node,
 * property, styling and closing events. Node reloads can be held off between LockReloadNodes and
 * UnlockReloadNodes, and single tree nodes are selected or refreshed by integer id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.Utils.Design;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
    public interface IBandCollectionEditorView {
        BandCollection EditValue {
            get;
            set;
        }
        object PropertyGridSelectedObject {
            get;
            set;
        }
        /// <summary>
        /// The enable flags are write-only, so their current state cannot be read back through this
        /// interface.
        /// </summary>
        bool ButtonAddEnabled {
            set;
        }
        bool ButtonRemoveEnabled {
            set;
        }
        bool ButtonUpEnabled {
            set;
        }
        bool ButtonDownEnabled {
            set;
        }
        bool PropertyGridEnabled {
            set;
        }
        object DataSource {
            get;
            set;
        }
        event EventHandler EditValueChanged;
        event EventHandler ButtonAddClick;
        event EventHandler ButtonUpClick;
        event EventHandler ButtonDownClick;
        event EventHandler ButtonRemoveClick;
        event DevExpress.XtraTreeList.NodeEventHandler FocusedNodeChanged;
        event PropertyValueChangedEventHandler PropertyValueChanged;
        event DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler NodeCellStyle;
        event CancelEventHandler Closing;
        /// <summary>
        /// The menu is built from the given item descriptions, and the designer host is passed
        /// along with them.
        /// </summary>
        void ShowPopupMenu(IDesignerHost designerHost, IList<MenuItemDescription> items);
        int GetPlaceHolderImage(BandKind bandKind);
        void LockReloadNodes();
        void UnlockReloadNodes();
        void SelectTreeNode(int id);
        void RefreshTreeNode(int id);     
    }
}
