/*
 * Creates the components for a toolbox item within a designer host.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace DevExpress.XtraReports.Design.Toolbox {
	interface IToolboxItemService {
		IComponent[] CreateComponents(ToolboxItem item, IDesignerHost host);
	}
}
