/*
 * Designer for a band nested in another band; its parent is the primary selection when that is a
 * band, and no band kind can be added.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
    public class SubBandDesigner : BandDesigner {
        protected override XRControl FindParent() {
            return selectionService.PrimarySelection as Band;
        }
        protected internal override bool CanAddBand(BandKind bandKind) {
            return false;
        }
    }
}
