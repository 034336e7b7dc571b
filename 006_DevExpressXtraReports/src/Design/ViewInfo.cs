/*
 * Tracks whether a calculation has run. Setting IsReady to true runs Calculate, which marks the
 * object ready and then calls the OnCalculate hook; setting it to false runs Reset.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using DevExpress.XtraEditors.Paint;
using DevExpress.Utils;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Registrator;

namespace DevExpress.XtraReports.Design {
    public class ViewInfo {
        bool isReady;
        /// <summary>
        /// Assigning the current value does nothing, so recalculating needs false and then true.
        /// </summary>
        public bool IsReady { get { return isReady; } set { if(value != isReady) { if(value) Calculate(); else Reset(); } } }
        protected virtual void Reset() { isReady = false; }
        protected virtual void Calculate() {
            if(!isReady) {
                isReady = true;
                OnCalculate();
            }
        }
        protected virtual void OnCalculate() { }
    }
}
