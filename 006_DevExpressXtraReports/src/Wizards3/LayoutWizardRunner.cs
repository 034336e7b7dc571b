/*
 * A deprecated alias of the native LayoutWizardRunner that passes its constructor arguments
 * through unchanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.DataAccess.Wizard;
using DevExpress.LookAndFeel;
using DevExpress.XtraReports.Wizards.Native;

namespace DevExpress.XtraReports.Wizards3 {
	[Obsolete("Use the DevExpress.XtraReports.Wizards.Native.LayoutWizardRunner<TModel> class instead.")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class LayoutWizardRunner<TModel> : Wizards.Native.LayoutWizardRunner<TModel> where TModel : Wizards.XtraReportModel, new() {
		public LayoutWizardRunner(UserLookAndFeel lookAndFeel, IWin32Window owner)
			: base(lookAndFeel, owner) {
		}
		/// <summary>
		/// The internal constructor accepts an existing runner context.
		/// </summary>
		internal LayoutWizardRunner(IWizardRunnerContext context) : base(context) {
		}
	}
}
