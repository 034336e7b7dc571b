/*
 * Relays the WinForms Application.Idle event to this object's Idle event, and stays subscribed
 * only while enabled.
 */
using System;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.Design {
    public class IdleService : IIdleService, IDisposable {
        #region IIdleService Members

        public event EventHandler Idle;

        public void SetEnabled(bool value) {
            // The change check keeps the handler from being attached twice, so each application
            // idle tick raises Idle once.
            if(this.enabled != value) {
                this.enabled = value;
                if(this.enabled)
                    System.Windows.Forms.Application.Idle += Application_Idle;
                else
                    System.Windows.Forms.Application.Idle -= Application_Idle;
            }
        }
        private void Application_Idle(object sender, EventArgs e) {
            if(Idle != null) {
                Idle(this, EventArgs.Empty);
            }
        }

        #endregion
        
        #region IDisposable Members

        void IDisposable.Dispose() { 
            // Detaching a handler that was never attached does nothing, so this runs whatever the
            // enabled state.
            System.Windows.Forms.Application.Idle -= Application_Idle;
        }

        #endregion
        private bool enabled;
    }
}
