/*
 * A list of dock panels that only this assembly can create; AddRange adds the panels in array
 * order.
 */
using DevExpress.XtraBars.Docking;

namespace DevExpress.XtraReports.UserDesigner {
	public class DockPanelCollection : System.Collections.ObjectModel.Collection<DockPanel> {
		internal DockPanelCollection() { }
		public void AddRange(DockPanel[] panels) {
			foreach(DockPanel panel in panels) Add(panel);
		}
	}
}
