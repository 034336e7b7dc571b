/*
 * Lets a toolbox item be dragged onto the report as a whole, with no drop point or target control.
 * Whether the root component may be changed is read from the lock service once, when the handler
 * is built, and that cached answer sets the drag effect while the item is moved. On drop, the item
 * goes to the root report designer's ToolPicked.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using DevExpress.XtraReports.UserDesigner.Native;
using System.ComponentModel.Design;
using DevExpress.Data.Utils.ServiceModel;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;

namespace DevExpress.XtraReports.Design {
	class TbxComponentDragHandler : IDragHandler {
		readonly ToolboxItem tbxItem;
		readonly IDesignerHost host;
		readonly bool canChangeComponent;

		public TbxComponentDragHandler(IDesignerHost host, ToolboxItem tbxItem) {
			this.host = host;
			this.tbxItem = tbxItem;
			// Read only here, so a lock that changes during the drag does not change the effect
			// shown.
			canChangeComponent = LockService.GetInstance(host).CanChangeComponent(host.RootComponent);
		}

		void IDragHandler.HandleDragEnter(object sender, DragEventArgs e) {
			UpdateDragEffect(e);
		}

		void IDragHandler.HandleDragOver(object sender, DragEventArgs e) {
			UpdateDragEffect(e);
		}
		
		void IDragHandler.HandleDragDrop(object sender, DragEventArgs e) {
			// Only the toolbox item is passed on; the drop coordinates in e are not used.
			ReportDesigner reportDesigner = host.GetDesigner(host.RootComponent) as ReportDesigner;
			if(reportDesigner != null)
				reportDesigner.ToolPicked(tbxItem);
		}

		void UpdateDragEffect(DragEventArgs e) {
			e.Effect = canChangeComponent ? DragDropEffects.Copy : DragDropEffects.None;
		}

		void IDragHandler.HandleDragLeave(object sender, EventArgs e) { }
		void IDragHandler.HandleGiveFeedback(object sender, GiveFeedbackEventArgs e) { }
	}
}
