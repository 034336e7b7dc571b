/*
 * Posts a delegate to the current synchronization context to run later, and CanInvoke reports
 * false until that call finishes.
 */
using System;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace DevExpress.XtraReports.UserDesigner.Native {
	public class MethodInvokeHelper {
		bool isInvoking;
		public bool CanInvoke { get { return !isInvoking; } }
		public MethodInvokeHelper() {
		}
		public void BeginInvoke(Action method) {
			isInvoking = true;
			SynchronizationContext.Current.Post(state => {
				method();
				isInvoking = false;
			}, null);
		}
	}
}
