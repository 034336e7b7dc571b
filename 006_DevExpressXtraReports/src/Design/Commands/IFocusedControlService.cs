/*
 * Registers handlers, each with a predicate and a key, plus a default handler;
 * HandleFocusedControl passes a service provider to them.
 */
using DevExpress.XtraReports.Localization;
using System;

namespace DevExpress.XtraReports.Design.Commands {
    internal interface IFocusedControlService {
        void RegisterDefaultHandler(Action<IServiceProvider> handler);
        void RegisterHandler(Func<bool> predicate, Action<IServiceProvider> handler, object key);
        void HandleFocusedControl(IServiceProvider servProvider);
    }
}
