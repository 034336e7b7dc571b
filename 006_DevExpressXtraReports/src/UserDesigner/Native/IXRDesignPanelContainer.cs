/*
 * Host of one design panel and its report that gives a display name, syncs text and activates
 * itself; IsDisposed lets holders skip closed containers.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using System;

namespace DevExpress.XtraReports.UserDesigner.Native {
    public interface IXRDesignPanelContainer : ISupportLookAndFeel, IDisposable {
        XRDesignPanel DesignPanel { get; }
        DevExpress.XtraReports.UI.XtraReport Report { get; }
        string ReportDisplayName { get; }
        bool IsDisposed { get; }
        void SynchText();
        void ShowActive();
    }
}
