/*
 * Reaches the designer's undo engine through the service provider, to report whether an undo is
 * running and to clear its history.
 */
using System;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UserDesigner.Native;
using DevExpress.XtraReports.Native;
using System.Windows.Forms;

namespace DevExpress.XtraReports.UserDesigner {
	class UndoService : IUndoService, IUndoServiceBase {
		IServiceProvider servProvider;
		public UndoService(IServiceProvider servProvider) {
			this.servProvider = servProvider;
		}
		bool IUndoServiceBase.UndoInProgress {
			get {
				System.ComponentModel.Design.UndoEngine undoEngine = servProvider.GetService(
					typeof(System.ComponentModel.Design.UndoEngine)) as System.ComponentModel.Design.UndoEngine;
				// Returns false when no UndoEngine is registered.
				return undoEngine != null && undoEngine.UndoInProgress;
			}
		}
		public void ClearUndoStack() {
			// Clearing happens only when the registered engine is an UndoEngineImpl; any other
			// engine is left untouched.
			UndoEngineImpl impl = servProvider.GetService(typeof(System.ComponentModel.Design.UndoEngine)) as UndoEngineImpl;
			if(impl != null)
				impl.Clear();
		}
	}
}
