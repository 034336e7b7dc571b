/*
 * Designer commands that act on report elements. One opens a style sheet editor for the root
 * report, and an abstract pipeline changes target components inside a designer transaction.
 * ExecCommand stores the command and gathers the targets. It goes on only if at least one target
 * may be modified, then calls Initialize and then ExecuteCore, which wraps each ModifyComponent
 * call in change notifications for the named properties. The control-level subclass keeps only
 * report controls, drops those locked in the end-user designer, and forwards each one to
 * ModifyControl.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.Design.Commands {
	public class EditStylesCommandExecutor : CommandExecutorBase {
		public EditStylesCommandExecutor(IDesignerHost designerHost) : base(designerHost) { }
		public override void ExecCommand(CommandID cmdID) {
			// Any other command ID is ignored.
			if(cmdID == UICommands.EditStyles) {
				using(StyleSheetEditorForm form = new StyleSheetEditorForm(RootReport, designerHost)) {
					DialogRunner.ShowDialog(form, designerHost.GetOwnerWindow());
				}
			}
		}
	}
	public abstract class ComponentCommandExecutor : CommandExecutorBase {
		/// <summary>
		/// selComponents and cmdID are set at the start of every ExecCommand and read by
		/// Initialize, ExecuteCore and overrides during that call.
		/// </summary>
		protected System.Collections.ArrayList selComponents;
		protected CommandID cmdID;
		public ComponentCommandExecutor(IDesignerHost designerHost)
			: base(designerHost) {
		}
		protected abstract string ModifiedPropertyName { get; }
		/// <summary>
		/// Sealed, so subclasses customise through the protected hooks while the order stays
		/// gather, check, initialise, run, commit.
		/// </summary>
		public sealed override void ExecCommand(CommandID cmdID) {
			this.cmdID = cmdID;
			selComponents = GetComponentsForExecCommand();
			// If gathering yields null or an empty list, or no component passes
			// AllowModifyComponent, nothing runs and no transaction opens.
			if(selComponents != null && selComponents.Count > 0 && AllowModifyComponents()) {
				Initialize();
				System.ComponentModel.Design.DesignerTransaction tran = 
					ShouldCreateTransaction ? designerHost.CreateTransaction(TransactionDescription) : null;
				try {
					ExecuteCore();
				} catch {
					if(tran != null)
						tran.Cancel();
					throw;
				} finally {
					try {
						if(tran != null)
							tran.Commit();
					} catch(System.ComponentModel.Design.Serialization.CodeDomSerializerException) { }
				}
			}
		}
		protected virtual void Initialize() {
		}
		/// <summary>
		/// Returns true as soon as one component is allowed. ExecuteCore still gets the whole list,
		/// and skips the components that AllowModifyComponent rejects.
		/// </summary>
		private bool AllowModifyComponents() {
			foreach(System.ComponentModel.IComponent component in selComponents)
				if(AllowModifyComponent(component))
					return true;
			return false;
		}
		protected virtual void ExecuteCore() {
			// When ShouldCreateTransaction is false, components are modified without change
			// notifications, matching the missing transaction.
			foreach(System.ComponentModel.IComponent controlToAlign in selComponents)
				if(!AllowModifyComponent(controlToAlign))
					continue;
				else if(ShouldCreateTransaction) {
					foreach (string propName in ActualModifiedPropertyNames)
					{
						try
						{
							// Failures are swallowed per property, so one failing name stops
							// neither the modification nor the remaining notifications.
							RaiseComponentChanging(controlToAlign, propName);
						}
						catch
						{
						}
					}
					ModifyComponent(controlToAlign);
					foreach (string propName in ActualModifiedPropertyNames)
					{
						try {
							RaiseComponentChanged(controlToAlign, propName);
						}
						catch {
						}
					}
				}else
					ModifyComponent(controlToAlign);
		}
		protected abstract void ModifyComponent(System.ComponentModel.IComponent component);
		protected virtual bool AllowModifyComponent(System.ComponentModel.IComponent component) {
			return true;
		}
		protected System.Collections.ArrayList GetSelectedComponents() {
			// The selection is copied into a new list, so later selection changes don't alter the
			// set being processed.
			return new System.Collections.ArrayList(selectionServ.GetSelectedComponents());
		}
		protected virtual System.Collections.ArrayList GetComponentsForExecCommand() {
			return GetSelectedComponents();
		}
		protected virtual bool ShouldCreateTransaction { get { return true; } }
		/// <summary>
		/// A ModifiedPropertyName of "Location" gives the undo description "Change Location".
		/// </summary>
		protected virtual string TransactionDescription { get { return string.Format("Change {0}", ModifiedPropertyName); } }
		/// <summary>
		/// By default only ModifiedPropertyName is notified; override this to notify several
		/// properties per component.
		/// </summary>
		protected virtual string[] ActualModifiedPropertyNames { get { return new string[] { ModifiedPropertyName }; } }
	}
	public abstract class ControlCommandExecutor : ComponentCommandExecutor {
		public ControlCommandExecutor(IDesignerHost designerHost) : base(designerHost) { }
		protected XtraReports.UI.XRControl PrimaryControl {
			get { return selectionServ.PrimarySelection as XtraReports.UI.XRControl; }
		}
		protected override System.Collections.ArrayList GetComponentsForExecCommand() {
			System.Collections.ArrayList comp = new System.Collections.ArrayList();
			System.Collections.ICollection sel = GetSelectedComponents();
			foreach(System.ComponentModel.IComponent component in sel) {
				XtraReports.UI.XRControl xrControl = component as XtraReports.UI.XRControl;
				if(xrControl != null) {
					// In the end-user designer, controls locked there are skipped; elsewhere every
					// report control is kept. Components that aren't report controls are always
					// dropped.
					if(!(reportDesigner.IsEUD && xrControl.ActualLockedInUserDesigner))
						comp.Add(component);
				}
			}
			return comp;
		}
		protected override void ModifyComponent(System.ComponentModel.IComponent component) {
			ModifyControl((XtraReports.UI.XRControl)component);
		}
		protected virtual void ModifyControl(XtraReports.UI.XRControl xrControl) {
		}
	}
}
