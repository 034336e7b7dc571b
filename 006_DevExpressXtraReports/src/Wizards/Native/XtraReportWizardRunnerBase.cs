/*
 * The base runner for the report wizards; it sets the localized report wizard title and disables
 * moving to the end of the history.
 */
using DevExpress.DataAccess.Wizard;
using DevExpress.DataAccess.UI.Wizard;
using System;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraReports.Wizards.Presenters;
using DevExpress.XtraReports.Wizards.Localization;
namespace DevExpress.XtraReports.Wizards.Native {
	public class XtraReportWizardRunnerBase<TModel> : DataSourceWizardRunnerBase<TModel> where TModel: XtraReportModel, new() {
		/// <summary>
		/// Builds the runner context from the look-and-feel and owner window through the static
		/// factory below.
		/// </summary>
		protected XtraReportWizardRunnerBase(Type startPage, UserLookAndFeel lookAndFeel, IWin32Window owner)
			: this(startPage, CreateWizardRunnerContext(lookAndFeel, owner)) {
		}
		protected XtraReportWizardRunnerBase(Type startPage, IWizardRunnerContext context) : base(startPage, context) {
			this.WizardTitle = ReportDesignerLocalizer.GetString(ReportBoxDesignerStringId.Wizard_WindowTitleReport);
			ShouldMoveToTheEndOfHistory = false;
		}
		/// <summary>
		/// XtraReportModelUIBase also calls this factory, so both paths get the same kind of
		/// context.
		/// </summary>
		internal static IWizardRunnerContext CreateWizardRunnerContext(UserLookAndFeel lookAndFeel, IWin32Window owner) {
			return new XtraReportWizardRunnerContext(lookAndFeel, owner);
		}
	}
}
