/*
 * Keeps keyed handlers, each guarded by a predicate. Each HandleFocusedControl call runs the first
 * handler whose predicate holds, but only when its key differs from the one stored in token. When
 * no predicate holds, the default handler runs once.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands {
	class FocusedControlService : IFocusedControlService {
		Action<IServiceProvider> defaultHandler = null;
		Dictionary<object, ControlHandlerItem> controlHandlers = new Dictionary<object, ControlHandlerItem>();
		object token = null;

		public void RegisterDefaultHandler(Action<IServiceProvider> handler) {
			this.defaultHandler = handler;
		}
		public void RegisterHandler(Func<bool> predicate, Action<IServiceProvider> handler, object key) {
			// Registering an existing key replaces its entry.
			this.controlHandlers[key] = new ControlHandlerItem() {
				Predicate = predicate,
				Handler = handler
			};
		}
		public void HandleFocusedControl(IServiceProvider servProvider) {
			foreach (var handlerPair in this.controlHandlers) {
				if (handlerPair.Value.Predicate()) {
					if (token != handlerPair.Key) {
						handlerPair.Value.Handler(servProvider);
						token = handlerPair.Key;
					}
					return;
				}
			}
			// Runs only after a keyed handler was active, so the default never fires while token
			// is still null.
			if(token != null) {
				this.defaultHandler?.Invoke(servProvider);
				token = null;
			}
		}
		class ControlHandlerItem {
			public Func<bool> Predicate { get; set; }
			public Action<IServiceProvider> Handler { get; set; }
		}
	}
}
