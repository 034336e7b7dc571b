/*
 * Supplies the shared base for report-control smart-tag panels. Each property edit made from a
 * panel goes through SetPropertyValue. For a sited component, that method finds the property by
 * name and sets it inside a designer transaction, so the edit forms one undoable step. Unsited
 * objects are changed through EditorContextHelper instead. When the edited object is not the
 * panel's own component, a change notice is still raised for the panel's component. Designer
 * commands are checked and run through the host's IMenuCommandService, which may be missing.
 */
using DevExpress.Utils.Design;
using DevExpress.XtraPrinting.Native;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq.Expressions;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.Design.Expressions;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Expressions.Native;
using DevExpress.XtraEditors.Design;
using DevExpress.XtraReports.Design.Wizards.Services;
using DevExpress.XtraReports.Services;

namespace DevExpress.XtraReports.Design {
	public class XRComponentDesignerActionList : ComponentDesignerActionList, IXRControlContainer {
		/// <summary>
		/// Resolves the localized caption from the ReportStringId before building the item.
		/// </summary>
		protected static DesignerActionPropertyItem CreatePropertyItem(string memberName, ReportStringId id) {
			return CreatePropertyItem(memberName, id.GetString());
		}
		protected XRComponentDesigner designer;
		protected XRControl Control {
			get { return (XRControl)Component; }
		}
		XRControl IXRControlContainer.Control {
			get { return Control; }
		}
		protected sealed override object EditedObject {
			get { return Component; }
		}
		public XRComponentDesignerActionList(XRComponentDesigner designer) : base(designer.Component) {
			this.designer = designer;
		}
		protected bool IsInplaceEditingMode {
			// True only when the designer is an XRTextControlDesigner that reports in-place
			// editing; any other designer gives false.
			get { return (this.designer as XRTextControlDesigner)?.IsInplaceEditingMode ?? false; }
		}
		protected sealed override void SetPropertyValue(object component, string name, object val) {
			UAlgoHelper.SendSetPropertyFromSmartTagData(this.Component, name);
			IComponent iComp = component as IComponent;
			if (iComp != null && iComp.Site != null) {
				var prop = TypeDescriptor.GetProperties(iComp)[name];
				// A name with no matching property descriptor leaves the component unchanged.
				if (prop != null) {
					var description = $"Change {iComp.Site.Name}.{name}";
					new TransactionHelper(this.ServiceProvider).PerformInTransaction(() => prop.SetValue(component, val), description);
				}
			} else
				EditorContextHelper.SetPropertyValue(designer, component, name, val);

			// Edits aimed at another object, such as a sub-object of the control, still raise a
			// change notice for the panel's own control.
			if (this.Component != component)
				EditorContextHelper.FireChanged(designer, this.Component);
		}
		protected bool CanExecCommand(CommandID command) {
			// Returns false when the menu command service is missing, the command is not
			// registered, or the command is disabled.
			if (GetService(typeof(IMenuCommandService)) is IMenuCommandService mcs) {
				MenuCommand mc = mcs.FindCommand(command);
				return mc != null && mc.Enabled;
			}
			return false;
		}
		protected void ExecCommand(CommandID command) {
			if (GetService(typeof(IMenuCommandService)) is IMenuCommandService mcs)
				mcs.GlobalInvoke(command);
		}
		protected class TransactionHelper {
			readonly IServiceProvider provider;

			public TransactionHelper(IServiceProvider provider) {
				this.provider = provider;
			}
			/// <summary>
			/// Runs the action inside a designer transaction named by description, so the designer
			/// records it as one undo step; the provider must supply an IDesignerHost.
			/// </summary>
			public void PerformInTransaction(Action action, string description) {
				var dh = this.provider.GetService<IDesignerHost>();
				DesignerTransaction dt = dh.CreateTransaction(description);
				try {
					action.Invoke();
				} catch {
					dt.Cancel();
					throw;
				} finally {
					dt.Commit();
				}
			}

			/// <summary>
			/// Works like the other overload, but passes the IComponentChangeService from the
			/// provider to the action so it can raise change notices itself.
			/// </summary>
			public void PerformInTransaction(Action<IComponentChangeService> action, string description) {
				var dh = this.provider.GetService<IDesignerHost>();
				DesignerTransaction dt = dh.CreateTransaction(description);
				try {
					var ccs = this.provider.GetService<IComponentChangeService>();
					action.Invoke(ccs);
				} catch {
					dt.Cancel();
					throw;
				} finally {
					dt.Commit();
				}
			}
		}
	}
}
