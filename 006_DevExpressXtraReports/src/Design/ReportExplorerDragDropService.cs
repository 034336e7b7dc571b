/*
 * Picks a drop handler for items dragged from the report explorer by checking the data object that
 * the designer host exposes as a service.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class ReportExplorerDragDropService : IReportExplorerDragDropService {
		IDesignerHost designerHost;
		public ReportExplorerDragDropService(IDesignerHost designerHost) {
			this.designerHost = designerHost;
		}
#region IReportExplorerDragDropService Members
		public IDragHandler GetDragHandler() {
			IDataObject ido = designerHost.GetService(typeof(IDataObject)) as IDataObject;
			if(ido != null) {
				// Styles are tested before formatting rules, so data carrying both gets the style
				// handler.
				if(ido.GetDataPresent(typeof(XRControlStyle))) {
					return new StyleDragHandler(designerHost);
				}
				if(ido.GetDataPresent(typeof(FormattingRule))) {
					return new FormattingRuleDragHandler(designerHost);
				}
			}
			// Reached when no data object is available or it holds neither type.
			return null;
		}
		#endregion
	}
}
