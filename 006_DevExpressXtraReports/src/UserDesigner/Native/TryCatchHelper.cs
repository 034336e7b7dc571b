/*
 * Runs an action so that any exception it throws is traced under the "DXperience.Reporting"
 * category and then shown to the user over the given window in the given look and feel, rather
 * than reaching the caller.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace DevExpress.XtraReports.UserDesigner.Native {
    class TryCatchHelper {
        IWin32Window window;
        UserLookAndFeel lookAndFeel;
        public TryCatchHelper(UserLookAndFeel lookAndFeel, IWin32Window window) {
            this.window = window;
            this.lookAndFeel = lookAndFeel;
        }
        /// <summary>
        /// Every exception is caught, so the caller cannot tell whether the action finished or
        /// failed.
        /// </summary>
        public void ExecuteAction(Action action) {
            try {
                action();
            }
            catch(Exception ex) {
                Tracer.TraceError("DXperience.Reporting", ex);
                NotificationService.ShowException<XtraReport>(lookAndFeel, window, ex);
            }
        }
    }
}
