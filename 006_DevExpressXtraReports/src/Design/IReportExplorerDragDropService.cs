/*
 * Supplies the drag handler used for report explorer dragging.
 */
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design {
    public interface IReportExplorerDragDropService {
        IDragHandler GetDragHandler();
    }
}
