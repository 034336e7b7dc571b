// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The smart-tag popup service, the popup-owner interface a drop-down uses to stay open, and command visibility.
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design
{
    /// <summary>Shows a control's smart-tag popup.</summary>
    public partial class XRSmartTagService
    {
        public bool PopupIsVisible => PopupWindow != null && PopupWindow.Visible;
        public Form PopupWindow { get; protected set; }
    }

    /// <summary>A popup host that can be kept from closing while a dialog runs over it.</summary>
    public interface IPopupOwner
    {
        void DisableClosing();
        void EnableClosing();
    }

    /// <summary>Whether a report command is shown and enabled.</summary>
    [System.Flags]
    public enum ReportCommandVisibility { None = 0, Visible = 1, Enabled = 2, All = Visible | Enabled }

    public partial class ReportCommandService
    {
        /// <summary>A command's visibility; the stand-in's service shows and enables every command.</summary>
        public virtual ReportCommandVisibility GetCommandVisibility(DevExpress.XtraReports.UserDesigner.ReportCommand command) => ReportCommandVisibility.All;
    }
}
