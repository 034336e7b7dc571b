/*
 * Answers the designer's verb, command and context menu requests for one host and one panel. Verbs
 * joins the verbs of the single selected component's designer with the verbs added here.
 * GlobalInvoke gives the report command service the first chance at a command. FindCommand falls
 * back to those verbs. Each context menu request builds a new menu and disposes the one it
 * replaces, and Dispose releases the menus still held.
 */
using System.Collections;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.Commands;

using System;
using System.ComponentModel;
using DevExpress.XtraReports.UserDesigner.Native;

namespace DevExpress.XtraReports.UserDesigner.Native {
	class XRMenuCommandService :XRMenuCommandServiceBase, IDisposable {
		#region IMenuCommandService Members
		ArrayList verbs = new ArrayList();
		Control panel;
		IDesignerHost host;
		public XRMenuCommandService(IDesignerHost host, Control panel) {
			this.host = host;
			this.panel = panel;
		}
		FieldDropMenu fieldDropMenu;
		SelectionMenu selectionMenu;
		SelectionMenu reportExplorerMenu;

		/// <summary>
		/// Built again on every read, so it always reflects the current selection; the verbs added
		/// here are always appended at the end.
		/// </summary>
		public override DesignerVerbCollection Verbs {
			get {
				DesignerVerbCollection list = CreateDesignerVerbCollection();
				foreach(DesignerVerb verb in verbs) {
					if(!list.Contains(verb))
						list.Add(verb);
				}
				return list;
			}
		}

		public override void AddVerb(DesignerVerb verb) {
			verbs.Add(verb);
		}

		public override void RemoveVerb(DesignerVerb verb) {
			verbs.Remove(verb);
		}

		/// <summary>
		/// The CommandID is converted to a report command; when the ReportCommandService handles
		/// it, true is returned and the base class is never asked.
		/// </summary>
		public override bool GlobalInvoke(CommandID commandID, object[] args) {
			ReportCommandService cs = host.GetService(typeof(ReportCommandService)) as ReportCommandService;
			if(cs != null && cs.HandleCommand(CommandIDReportCommandConverter.GetReportCommand(commandID), args))
				return true;
			return base.GlobalInvoke(commandID, args);
		}

		/// <summary>
		/// Commands registered with the base class win; a verb is returned only when no command has
		/// that CommandID.
		/// </summary>
		public override MenuCommand FindCommand(CommandID commandID) {
			MenuCommand command = base.FindCommand(commandID);
			if(command != null)
				return command;
			foreach(DesignerVerb verb in Verbs) {
				if(object.Equals(verb.CommandID, commandID))
					return verb;
			}
			return null;
		}

		/// <summary>
		/// Each of the three menu kinds keeps one live instance: the previous menu is disposed and
		/// a new one is built for the current host. Any other command ID shows nothing.
		/// </summary>
		public override void ShowContextMenu(CommandID commandID, int x, int y) {
			if(commandID == MenuCommandServiceCommands.SelectionMenu) {
				if(selectionMenu != null)
					selectionMenu.Dispose();
				selectionMenu = new SelectionMenu(host, MenuKind.Selection);
				ShowContextMenu(selectionMenu, x, y);
				return;
			}
			if(commandID == MenuCommandServiceCommands.ReportExplorerMenu) {
				if(reportExplorerMenu != null)
					reportExplorerMenu.Dispose();
				reportExplorerMenu = new SelectionMenu(host, MenuKind.ReportExplorer);
				ShowContextMenu(reportExplorerMenu, x, y);
				return;
			}
			if(commandID == MenuCommandServiceCommands.FieldDropMenu) {
				if(fieldDropMenu != null)
					fieldDropMenu.Dispose();
				fieldDropMenu = new FieldDropMenu(host);
				ShowContextMenu(fieldDropMenu, x, y);
			}
		}

		/// <summary>
		/// The point is passed to Show together with the panel; a null menu does nothing.
		/// </summary>
		public override void ShowContextMenu(XtraContextMenuBase menu, int x, int y) {
			if(menu != null)
				menu.Show(panel, new Point(x, y), host);
		}
		/// <summary>
		/// Designer verbs are collected only when exactly one component is selected.
		/// PrimarySelection is cast with as Component, so a selection that is not a Component adds
		/// no designer verbs, and the root component also gets the verbs added here.
		/// </summary>
		public DesignerVerbCollection CreateDesignerVerbCollection() {
			DesignerVerbCollection verbs = new DesignerVerbCollection();
			ISelectionService selectionService = (ISelectionService)host.GetService(typeof(ISelectionService));
			if(selectionService != null && selectionService.SelectionCount == 1) {
				IComponent component = selectionService.PrimarySelection as Component;
				if(component != null) {
					IDesigner designer = host.GetDesigner(component);
					if(designer != null)
						verbs.AddRange(designer.Verbs);
				}
				if(component == host.RootComponent)
					verbs.AddRange((DesignerVerb[])this.verbs.ToArray(typeof(DesignerVerb)));
			}
			return verbs;
		}
		#endregion
		#region IDisposable Members

		/// <summary>
		/// Each field is set to null after disposal, so a second Dispose call does nothing.
		/// </summary>
		public void Dispose() {
			if(selectionMenu != null) {
				selectionMenu.Dispose();
				selectionMenu = null;
			}
			if(reportExplorerMenu != null) {
				reportExplorerMenu.Dispose();
				reportExplorerMenu = null;
			}
			if(fieldDropMenu != null) {
				fieldDropMenu.Dispose();
				fieldDropMenu = null;
			}
		}

		#endregion
	}
}
