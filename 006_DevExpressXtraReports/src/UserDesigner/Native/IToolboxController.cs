/*
 * Toolbox controller that is told when a design panel is activated or deactivated; it is
 * disposable.
 */
using System;

namespace DevExpress.XtraReports.UserDesigner.Native {
    public interface IToolboxController : IDisposable {
        void OnActivated(XRDesignPanel panel);
        void OnDeactivated(XRDesignPanel panel);
    }
}
