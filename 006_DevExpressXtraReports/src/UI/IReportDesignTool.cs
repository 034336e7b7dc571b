/*
 * Opens the designer for a report in classic or ribbon form, either as a dialog or not. Each of
 * the four methods has three overloads that add a look and feel and then hidden dock panels.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using System;
using System.Windows.Forms;

namespace DevExpress.XtraReports.UI {
    public interface IReportDesignTool : IDisposable {
        void ShowDesigner();
        void ShowDesignerDialog();
        void ShowDesigner(UserLookAndFeel lookAndFeel);
        void ShowDesignerDialog(UserLookAndFeel lookAndFeel);
        /// <summary>
        /// hiddenPanels names the dock panels to keep hidden in the designer.
        /// </summary>
        void ShowDesigner(UserLookAndFeel lookAndFeel, DesignDockPanelType hiddenPanels);
        void ShowDesignerDialog(UserLookAndFeel lookAndFeel, DesignDockPanelType hiddenPanels);

        /// <summary>
        /// Ribbon counterparts of the overloads above, with the same parameters.
        /// </summary>
        void ShowRibbonDesigner();
        void ShowRibbonDesignerDialog();
        void ShowRibbonDesigner(UserLookAndFeel lookAndFeel);
        void ShowRibbonDesignerDialog(UserLookAndFeel lookAndFeel);
        void ShowRibbonDesigner(UserLookAndFeel lookAndFeel, DesignDockPanelType hiddenPanels);
        void ShowRibbonDesignerDialog(UserLookAndFeel lookAndFeel, DesignDockPanelType hiddenPanels);
    }
}
