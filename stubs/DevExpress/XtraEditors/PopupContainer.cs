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
        public System.Drawing.Size PopupFormMinSize { get; set; }
        public DevExpress.XtraEditors.Controls.ShowDropDown ShowDropDown { get; set; }
        public bool ShowPopupCloseButton { get; set; } = true;
        public bool UsePopupControlMinSize { get; set; }
        public event System.EventHandler BeforePopup;
        public event CancelEventHandler QueryPopUp;

        /// <summary>A new item with this one's settings, buttons and drop-down panel (its mask is copied, not shared).</summary>
        public RepositoryItem Clone()
        {
            var item = new RepositoryItemPopupContainerEdit
            {
                Name = Name, Tag = Tag, ReadOnly = ReadOnly, NullText = NullText, TextEditStyle = TextEditStyle,
                PopupControl = PopupControl, PopupFormMinSize = PopupFormMinSize, ShowDropDown = ShowDropDown,
                ShowPopupCloseButton = ShowPopupCloseButton, UsePopupControlMinSize = UsePopupControlMinSize
            };
            item.Buttons.AddRange(Buttons);
            item.Mask.MaskType = Mask.MaskType;
            item.Mask.EditMask = Mask.EditMask;
            item.Mask.AutoComplete = Mask.AutoComplete;
            item.Mask.ShowPlaceHolders = Mask.ShowPlaceHolders;
            item.Mask.UseMaskAsDisplayFormat = Mask.UseMaskAsDisplayFormat;
            item.BeforePopup = BeforePopup;
            return item;
        }
        public event DevExpress.XtraEditors.Controls.ClosedEventHandler Closed;
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class ClosedEventArgs : System.EventArgs { }
    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);
}
