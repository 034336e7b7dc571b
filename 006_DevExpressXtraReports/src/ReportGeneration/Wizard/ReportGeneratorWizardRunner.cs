/*
 * Runs the report generator wizard, always starting at WizardStartPage<TModel>, either against a
 * look-and-feel and owner window or against a supplied runner context. Both constructors set the
 * localized window title and a DPI-scaled window size.
 */
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard;
using DevExpress.Skins;
using DevExpress.XtraReports.ReportGeneration.Wizard.Presenters;
using DevExpress.XtraReports.Wizards.Localization;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid.Views.Base;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraReports.ReportGeneration.Wizard {
    public class ReportGeneratorWizardRunner<TModel> : DataSourceWizardRunnerBase<TModel> where TModel : ReportGridDataModel, new() {
        public ReportGeneratorWizardRunner(UserLookAndFeel lookAndFeel, IWin32Window owner) : base(typeof(WizardStartPage<TModel>), lookAndFeel, owner) {
            Initialize();
        }

        public ReportGeneratorWizardRunner(IWizardRunnerContext context)
            : base(typeof(WizardStartPage<TModel>), context) {
             Initialize();
        }

        void Initialize() {
            WizardTitle = ReportDesignerLocalizer.GetString(ReportBoxDesignerStringId.Wizard_WindowTitleReport);
            // Scales a 756 by 507 base size by the DPI factor and truncates; at a factor of 1.5
            // this gives 1134 by 760, since 760.5 is cut down.
            WizardSize = new Size((int)(DpiProvider.Default.DpiScaleFactor * 756f), (int)(DpiProvider.Default.DpiScaleFactor * 507f));
        }
    }
}
