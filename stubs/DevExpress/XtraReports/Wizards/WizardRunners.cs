// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The report wizard's runner context, start pages and the runner of the layout-only wizard.
using System.Windows.Forms;
using DevExpress.DataAccess.Wizard;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraReports.Wizards.Presenters
{
    /// <summary>The report wizard's first page: which kind of report to make.</summary>
    public class ChooseReportTypePage<TModel> where TModel : XtraReportModel
    {
        public ChooseReportTypePage(Views.IChooseReportTypePageView view, DevExpress.DataAccess.Wizard.Services.IConnectionStorageService connectionStorageService,
            DevExpress.DataAccess.Wizard.Services.DataSourceTypes dataSourceTypes, IWizardRunnerContext context, DevExpress.Entity.ProjectModel.ISolutionTypesProvider solutionTypesProvider) { }
    }
}

namespace DevExpress.DataAccess.Wizard.Presenters
{
    /// <summary>The data source wizard's first page: which kind of data source to make.</summary>
    public class ChooseDataSourceTypePage<TModel> { }
}

namespace DevExpress.XtraReports.Wizards.Native
{
    public class XtraReportWizardRunnerContext : DevExpress.DataAccess.UI.Wizard.DefaultWizardRunnerContext
    {
        public XtraReportWizardRunnerContext(UserLookAndFeel lookAndFeel, IWin32Window owner) : base(lookAndFeel, owner) { }
    }

    /// <summary>The report wizard run over a report that already has its data: it starts at the report type page.</summary>
    public class LayoutWizardRunner<TModel> : XtraReportWizardRunnerBase<TModel> where TModel : XtraReportModel, new()
    {
        public LayoutWizardRunner(UserLookAndFeel lookAndFeel, IWin32Window owner)
            : base(typeof(Presenters.ChooseReportTypePage<TModel>), lookAndFeel, owner) { }
        public LayoutWizardRunner(IWizardRunnerContext context)
            : base(typeof(Presenters.ChooseReportTypePage<TModel>), context) { }
    }
}
