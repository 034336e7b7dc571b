/*
 * Supplies the drag handler used for dragging from the field list.
 */
namespace DevExpress.XtraReports.Design {
	public interface IFieldListDragDropService {
		IDragHandler GetDragHandler();
	}
}
