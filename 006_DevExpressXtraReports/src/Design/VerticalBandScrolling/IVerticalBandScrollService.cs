/*
 * Vertical band scrolling: update bounds and values, get a band's offset, track mouse moves,
 * deactivate.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.VerticalBandScrolling {
    interface IVerticalBandScrollService {
        void UpdateScrollBounds();
        void UpdateScrollValues();
        float GetScrollOffsetOf(VerticalBand band);
        void OnMouseMove();
        void Deactivate();
    }
}
