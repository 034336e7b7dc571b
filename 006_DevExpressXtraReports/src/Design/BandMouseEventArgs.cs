/*
 * Mouse event data tied to a band's view info, which also exposes that band. The second
 * constructor reports zero clicks and zero wheel delta at the given point. The first constructor
 * copies an ordinary mouse event and sets no view info.
 */
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design.View;
using System.Windows.Forms;
using System.Drawing;

namespace DevExpress.XtraReports.Design {
    public class BandMouseEventArgs : MouseEventArgs {
        BandViewInfo viewInfo;
        public Band Band {
            get { return viewInfo.Band; }
        }
        public BandViewInfo ViewInfo {
            get { return viewInfo; }
        }
        public BandMouseEventArgs(MouseEventArgs e) :
            base(e.Button, e.Clicks, e.X, e.Y, e.Delta) {
        }
        public BandMouseEventArgs(MouseButtons mouseButton, Point pt, BandViewInfo viewInfo) :
            base(mouseButton, 0, pt.X, pt.Y, 0) {
            this.viewInfo = viewInfo;
        }
    }
}
