// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// FlyoutPanel: a panel shown in a borderless window beside a rectangle of the screen ("beak form"), and the
// controller interfaces that decide when it closes.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Win
{
    public enum PopupToolWindowAnimation { None, Slide, Fade }
}

namespace DevExpress.Utils
{
    public enum BeakPanelBeakLocation { Default, Left, Right, Top, Bottom }

    public class FlyoutPanelBeakPanelOptions
    {
        public BeakPanelBeakLocation BeakLocation { get; set; }
        public Win.PopupToolWindowAnimation AnimationType { get; set; }
        public bool CloseOnOuterClick { get; set; } = true;
    }

    public class FlyoutPanelPopupControllerContext { }

    public interface IFlyoutPanelPopupController
    {
        bool AllowCloseOnMouseMove(Rectangle bounds, Point pt);
    }

    public interface IFlyoutPanelPopupControllerEx
    {
        void SetContext(FlyoutPanelPopupControllerContext context);
    }

    public class FlyoutPanel : Panel
    {
        Form beakForm;

        public FlyoutPanelBeakPanelOptions OptionsBeakPanel { get; } = new FlyoutPanelBeakPanelOptions();

        /// <summary>Shows the panel in a window beside the rectangle (screen coordinates), on the side the beak
        /// location names.</summary>
        public void ShowBeakForm(Rectangle bounds, Point mousePosition, bool activate, Control owner, Point offset, IFlyoutPanelPopupController controller)
        {
            HideBeakForm(true);
            (controller as IFlyoutPanelPopupControllerEx)?.SetContext(new FlyoutPanelPopupControllerContext());
            beakForm = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, ClientSize = Size, RightToLeft = RightToLeft };
            int x = OptionsBeakPanel.BeakLocation == BeakPanelBeakLocation.Right ? bounds.Left - Width : bounds.Right;
            beakForm.Location = new Point(x + offset.X, bounds.Top + offset.Y);
            Dock = DockStyle.Fill;
            beakForm.Controls.Add(this);
            if (activate) beakForm.Show(owner?.FindForm());
            else { beakForm.Show(owner?.FindForm()); owner?.Focus(); }
        }

        public void HideBeakForm(bool immediate)
        {
            if (beakForm == null) return;
            var form = beakForm;
            beakForm = null;
            form.Controls.Remove(this);
            form.Close();
            form.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) HideBeakForm(true);
            base.Dispose(disposing);
        }
    }
}
