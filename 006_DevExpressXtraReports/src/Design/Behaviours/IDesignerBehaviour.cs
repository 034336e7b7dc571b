/*
 * Designer behaviour hook: adorns a control during drawing, sets default bounds and handles the
 * grab handle.
 */
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Behaviours {
    public interface IDesignerBehaviour {
        void AdornControl(ControlDrawEventArgs e);
        void SetDefaultComponentBounds();
        void ProcessGrabHandle();
    }
}
