/*
 * A designer form exposes its dock manager and MDI controller, opens reports, toggles dock panels,
 * and shows as a dialog or as a window; IsDisposed lets holders check it before reuse.
 */
using System;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner {
	public interface IDesignForm : IDisposable, ISupportLookAndFeel {
		XRDesignDockManager DesignDockManager { get; }
		XRDesignMdiController DesignMdiController { get; }
		void SetWindowVisibility(DesignDockPanelType designDockPanels, bool visible);
		void OpenReport(XtraReport report, UserLookAndFeel lookAndFeel);
		void OpenReport(XtraReport report);
		DialogResult ShowDialog();
		void Show();
		bool IsDisposed { get; }
	}
}
