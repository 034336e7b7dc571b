/*
 * Decides whether the report designer may open a report stream, reading the restriction level from
 * global settings and, unless loading is unrestricted, checking the stream for executable code. A
 * report found to contain code, or one whose check throws, is refused with a warning under the
 * strict level, or put to the user as a yes/no question under the partial level. The stored
 * look-and-feel and owner window are used only to style and parent those message boxes.
 */
using DevExpress.LookAndFeel;
using DevExpress.LookAndFeel.DesignService;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.Configuration;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.Security;
using System;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DevExpress.XtraReports.UserDesigner {
    class ReportLoadingController : IReportLoadingController {

        UserLookAndFeel lookAndFeel;
        IWin32Window window;

        public ReportLoadingController(UserLookAndFeel lookAndFeel, IWin32Window window) {
            this.lookAndFeel = lookAndFeel;
            this.window = window;
        }

        /// <summary>
        /// The owner window comes from the provider's IUIService; with a null provider or no such
        /// service it stays null.
        /// </summary>
        public ReportLoadingController(IServiceProvider provider) {
            IUIService service = provider != null ? provider.GetService(typeof(IUIService)) as IUIService : null;
            this.window = service != null ? service.GetDialogOwnerWindow() : null;
            this.lookAndFeel = DesignLookAndFeelHelper.GetLookAndFeel(provider);
        }

        /// <summary>
        /// Returns true when loading may go ahead; the stream reaches the detector only when the
        /// level is not Unrestricted.
        /// </summary>
        public bool CanLoadReport(Stream stream, string url) {
            DevExpress.XtraReports.UI.RestrictionLevel restrictionLevel = Settings.Default.UserDesignerOptions.ReportLoadingRestrictionLevel;
            if(restrictionLevel == DevExpress.XtraReports.UI.RestrictionLevel.Unrestricted) {
                return true;
            }

            bool containsCode;
            try {
                containsCode = new CodeExecutionDetector().GetExecutionSource(stream, url) != CodeExecutionSource.None;
            }
            catch {
                // a report that cannot be inspected is handled as one that contains code
                containsCode = true;
            }
            
            if(containsCode && restrictionLevel == DevExpress.XtraReports.UI.RestrictionLevel.Restricted) {
                XtraMessageBox.Show(lookAndFeel, window, ReportStringId.RestrictedLoadingMessage.GetString(), ReportStringId.SecurityCaption.GetString(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return false;
            }

            if (containsCode && restrictionLevel == DevExpress.XtraReports.UI.RestrictionLevel.PartiallyRestricted) {
                // Any answer but Yes, including closing the box, refuses the load.
                if (System.Windows.Forms.DialogResult.Yes != XtraMessageBox.Show(lookAndFeel, window, ReportStringId.PartiallyRestrictedLoadingMessage.GetString(), ReportStringId.SecurityCaption.GetString(), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)) {
                    return false;
                }
            }

            // Reached for code-free reports at either restricted level, and for reports the user
            // accepted at the partial level.
            return true;
        }
    }
}
