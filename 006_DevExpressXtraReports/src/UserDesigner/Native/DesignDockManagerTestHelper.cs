/*
 * Gives tests the dock manager's typed dock panels as an array, and a panel count derived from the
 * values of DesignDockPanelType.
 */
using System;
using System.Linq;

namespace DevExpress.XtraReports.UserDesigner.Native {
	public static class DesignDockManagerTestHelper {
		public static int DockPanelsCount {
			get { return Enum.GetValues(typeof(DesignDockPanelType)).Length - 2; }
		}
		public static TypedDesignDockPanel[] GetDesignDockPanels(XRDesignDockManager manager) {
			return manager.GetDesignDockPanels().ToArray();
		}
	}
}
