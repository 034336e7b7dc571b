/*
 * Adapts a report control's bounds to the designer. An adapter reports a top and a bottom band and
 * accepts new screen bounds, and the service returns the adapter for a given control.
 */
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design.Extenders;

namespace DevExpress.XtraReports.Design.Adapters {
    public interface IBoundsAdapter {
        Band TopBand { get; }
        Band BottomBand { get; }

        void SetScreenBounds(RectangleF screenRect);
    }

    public interface IBoundsAdapterService {
        IBoundsAdapter GetBoundsAdapter(XRControl xrControl);
    }
}
