// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// An editor whose drop-down is a panel of any controls.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>The panel an editor drops down; OwnerEdit is the editor showing it.</summary>
    public class PopupContainerControl : Panel
    {
        public PopupContainerEdit OwnerEdit { get; set; }
    }

    public class PopupContainerEdit : ButtonEdit
    {
        public PopupContainerControl PopupControl { get; set; }
        /// <summary>Hides the drop-down panel.</summary>
        public void ClosePopup() { if (PopupControl != null) PopupControl.Visible = false; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit
    {
        public PopupContainerControl PopupControl { get; set; }
        public event CancelEventHandler QueryPopUp;
        public event DevExpress.XtraEditors.Controls.ClosedEventHandler Closed;
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class ClosedEventArgs : System.EventArgs { }
    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);
}
