/*
 * Builds a report wizard model by running a wizard whose pieces come from a service provider,
 * starting from an existing report's page setup. BuildReportModel asks the subclass for a runner,
 * built with a context that holds the look-and-feel and dialog owner, and for a client. It then
 * creates a fresh model, lets InitializeReportModel fill it, and runs the wizard with a
 * customization callback. The wizard settings are looked up once and cached, and the same object
 * is handed to every client this instance creates.
 */
using System;
using System.Windows.Forms.Design;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.LookAndFeel;
using DevExpress.LookAndFeel.DesignService;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Native.Data;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Wizards.Native;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Wizards;
namespace DevExpress.XtraReports.Wizards.Native {
	public abstract class XtraReportModelUIBase<TWizardModel> where TWizardModel : XtraReportModel, new() {
		XtraReport report;
		ReportWizardSettings reportWizardSettings;
		protected System.IServiceProvider ServiceProvider { get; private set; }
		protected ReportWizardSettings ReportWizardSettings {
			get {
				if (reportWizardSettings == null) {
					// Falls back to default settings when the provider has none; because the
					// result is cached, a service registered after the first read is never seen.
					reportWizardSettings = ServiceProvider.GetService<ReportWizardSettings>() ?? new ReportWizardSettings();
				}
				return reportWizardSettings;
			}
		}
		public XtraReportModelUIBase(System.IServiceProvider serviceProvider, XtraReport report) {
			ServiceProvider = serviceProvider;
			this.report = report;
		}
		protected abstract DataSourceWizardRunnerBase<TWizardModel> CreateRunner(DataAccess.Wizard.IWizardRunnerContext wizardRunnerContext);
		protected abstract XtraReportWizardClient<TWizardModel> CreateClient();
		protected virtual void InitializeReportModel(TWizardModel model) {
			IDataBindingService dataBindingService = ServiceProvider.GetService<IDataBindingService>();
			// Expressions are chosen unless a data binding service exists and its default mode is
			// Bindings; with no service the model uses expressions.
			bool tryUseExpressions = dataBindingService == null || dataBindingService.DefaultMode != DataBindingMode.Bindings;
			model.TryUseExpressions = tryUseExpressions;
			InitModelPageSettingsFromReport(model);
		}
		void InitModelPageSettingsFromReport(TWizardModel model) {
			// The report can be null (XtraReportModelUIFull's two-argument constructor passes
			// null); the model's page settings then keep their defaults.
			if (report == null) return;
			// HundredthsOfAnInch maps to Inch, TenthsOfAMillimeter to Millimeter, and any other
			// report unit to Pixel; the size and margins below are converted into this unit.
			model.Unit = report.ReportUnit == ReportUnit.HundredthsOfAnInch ? System.Drawing.GraphicsUnit.Inch :
				report.ReportUnit == ReportUnit.TenthsOfAMillimeter ? System.Drawing.GraphicsUnit.Millimeter : System.Drawing.GraphicsUnit.Pixel;
			model.PaperKind = report.PaperKind;
			model.Portrait = !report.Landscape;
			// Converts from the report's own Dpi to the dpi of the unit picked above, so the
			// model's page size and margins are in model.Unit rather than report units.
			model.PaperSize = (System.Drawing.SizeF)GraphicsUnitConverter.Convert(report.PageSize, report.Dpi, GraphicsDpi.UnitToDpi(model.Unit));
			model.Margins = new XtraPrinting.Drawing.MarginsFloat(GraphicsUnitConverter.Convert(report.Margins, report.Dpi, GraphicsDpi.UnitToDpi(model.Unit)));
		}
		public TWizardModel BuildReportModel() {
			// The runner is disposed when this block exits, on both the success and the false
			// branch.
			using(var runner = CreateRunner(CreateWizardRunnerContext())) {
				var client = CreateClient();
				client.ReportWizardSettings = ReportWizardSettings;
				var customizationService = ServiceProvider.GetService<IWizardCustomizationService>();
				var model = new TWizardModel();
				// The model is initialized before Run, so the wizard pages open with the report's
				// page settings already applied.
				InitializeReportModel(model);
				if(!runner.Run(client, model, customization => CustomizeBuildReportModel(customization, customizationService))) {
					// When Run returns false the caller receives default, which is null because
					// the model is a class.
					return default(TWizardModel);
				} else {
					// The result is the runner's WizardModel, not the local model passed in.
					return runner.WizardModel;
				}
			}
		}
		protected virtual void CustomizeBuildReportModel(DataAccess.UI.Wizard.IWizardCustomization<TWizardModel> customization, IWizardCustomizationService customizationService) {
			// Customization is applied only when the service exists and the customization also
			// implements the non-generic XtraReportModel interface; otherwise nothing is changed.
			IWizardCustomization<XtraReportModel> reportCustomization = customization as IWizardCustomization<XtraReportModel>;
			if (customizationService != null && reportCustomization != null)
				customizationService.CustomizeReportWizardSafely(reportCustomization);
		}
		DataAccess.Wizard.IWizardRunnerContext CreateWizardRunnerContext() {
			IUIService uiService = ServiceProvider.GetService<IUIService>();
			// Without an IUIService the dialogs get no owner window.
			var owner = uiService != null ? uiService.GetDialogOwnerWindow() : null;
			UserLookAndFeel lookAndFeel = ServiceProvider.GetService<ILookAndFeelService>().LookAndFeel;
			return XtraReportWizardRunnerBase<TWizardModel>.CreateWizardRunnerContext(lookAndFeel, owner);
		}
	}
}
