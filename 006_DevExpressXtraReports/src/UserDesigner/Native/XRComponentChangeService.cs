/*
 * Raises the designer's component add, remove, rename, changing and changed events to whoever
 * subscribes, so designer code can report edits through one service. Only ComponentChanged can be
 * muted: LockComponentChanged and UnlockComponentChanged move a counter, and changed events go out
 * only while it is zero. Each On... method builds the matching event args and calls the handlers
 * directly, and does nothing when no handler is attached.
 */
using System;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.Native.ComponentModel;
using System.ComponentModel;
using DevExpress.XtraReports.Extensions;

namespace DevExpress.XtraReports.UserDesigner.Native {
	public class XRComponentChangeService : IComponentChangeService {
		/// <summary>
		/// Counts outstanding locks; two Lock calls need two Unlock calls before ComponentChanged
		/// is raised again, because the check below is for exactly zero.
		/// </summary>
		int lockCount = 0;
		#region IComponentChangeService Members

		public event ComponentEventHandler ComponentAdded;

		public event ComponentEventHandler ComponentAdding;

		public event ComponentChangedEventHandler ComponentChanged;

		public event ComponentChangingEventHandler ComponentChanging;

		public event ComponentEventHandler ComponentRemoved;

		public event ComponentEventHandler ComponentRemoving;

		public event ComponentRenameEventHandler ComponentRename;

		public void LockComponentChanged() {
			lockCount++;
		}

		public void UnlockComponentChanged() {
			lockCount--;
		}

		public void OnComponentChanged(object component, MemberDescriptor member, object oldValue, object newValue) {
			// The lock applies only here, so ComponentChanging and the other events still fire
			// while changed events are muted.
			if (ComponentChanged != null && lockCount == 0) {
				// Every handler runs for the change even if an earlier one throws; the first
				// exception is then passed on to the caller.
				ComponentChangedEventArgs args = new ComponentChangedEventArgs(component, member, oldValue, newValue);
				Exception error = null;
				foreach(ComponentChangedEventHandler handler in ComponentChanged.GetInvocationList()) {
					try {
						handler(this, args);
					} catch(Exception e) {
						if(error == null)
							error = e;
					}
				}
				if(error != null)
					throw error;
			}
		}

		public void OnComponentChanging(object component, MemberDescriptor member) {
			if(ComponentChanging != null)
				ComponentChanging(this, new ComponentChangingEventArgs(component, member));
		}

		public void OnComponentAdded(IComponent component) {
			if(ComponentAdded != null)
				ComponentAdded(this, new ComponentEventArgs(component));
		}

		public void OnComponentAdding(IComponent component) {
			if(ComponentAdding != null)
				ComponentAdding(this, new ComponentEventArgs(component));
		}

		public void OnComponentRemoved(IComponent component) {
			if(ComponentRemoved != null)
				ComponentRemoved(this, new ComponentEventArgs(component));
		}

		public void OnComponentRemoving(IComponent component) {
			if(ComponentRemoving != null)
				ComponentRemoving(this, new ComponentEventArgs(component));
		}

		public void OnComponentRename(object component, string oldName, string newName) {
			if(ComponentRename != null)
				ComponentRename(this, new ComponentRenameEventArgs(component, oldName, newName));
		}
		#endregion
	}
}
