/*
 * Runs the report wizard starting at ChooseReportTypePage, unless the caller names a different
 * start page. The base class sets the window title and the history behaviour.
 */
using System;
using System.Windows.Forms;
using DevExpress.DataAccess.UI.Wizard.Native;
using DevExpress.LookAndFeel;
using DevExpress.XtraReports.Wizards.Localization;
using DevExpress.XtraReports.Wizards.Presenters;
using DevExpress.DataAccess.UI.Wizard;

namespace DevExpress.XtraReports.Wizards.Native {
	public class XtraReportWizardRunner<TModel> : XtraReportWizardRunnerBase<TModel> where TModel : XtraReportModel, new() {
		/// <summary>
		/// An expression-bodied property, so the type is evaluated on each access.
		/// </summary>
		static Type StartPageType => typeof(ChooseReportTypePage<TModel>);
		public XtraReportWizardRunner(UserLookAndFeel lookAndFeel, IWin32Window owner)
			: base(StartPageType, lookAndFeel, owner) {
		}
		public XtraReportWizardRunner(Type startPage, UserLookAndFeel lookAndFeel, IWin32Window owner)
			: base(startPage, lookAndFeel, owner) {
		}
		/// <summary>
		/// Used by XtraReportModelUIFull.CreateRunner, which passes a context that is already
		/// built.
		/// </summary>
		internal XtraReportWizardRunner(DataAccess.Wizard.IWizardRunnerContext context) : base(StartPageType, context) {
		}
	}
}
