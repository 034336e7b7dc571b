/*
 * Serves field-list drags by creating a fresh FieldDragHandler on every request, bound to the
 * designer host passed at construction.
 */
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public class FieldListDragDropService : IFieldListDragDropService {
		IDesignerHost designerHost;
		public FieldListDragDropService(IDesignerHost designerHost) {
			this.designerHost = designerHost;
		}
#region IFieldListDragDropService Members
		public IDragHandler GetDragHandler() {
			return new FieldDragHandler(designerHost);
		}
		#endregion
	}
}
