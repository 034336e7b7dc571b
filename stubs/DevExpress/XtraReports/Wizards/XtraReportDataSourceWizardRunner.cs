// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Runs the data source wizard for a report's model.
using System;
using System.Windows.Forms;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard.Presenters;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraReports.Wizards
{
    public class XtraReportDataSourceWizardRunner : DataSourceWizardRunner<XtraReportModel>, IDisposable
    {
        public XtraReportDataSourceWizardRunner(UserLookAndFeel lookAndFeel, IWin32Window owner)
            : base(typeof(ChooseDataSourceTypePage<XtraReportModel>), lookAndFeel, owner) { }

        /// <summary>The model the last run worked on.</summary>
        public XtraReportModel WizardModel { get; private set; }

        /// <summary>Runs the wizard on the model; true when the user finished it. The stand-in shows no
        /// data source wizard, so the model stays as it is and the run is not finished.</summary>
        public bool Run<TClient>(TClient client, XtraReportModel model, Action<IWizardCustomization<XtraReportModel>> customize)
        {
            WizardModel = model;
            return false;
        }

        public void Dispose() { }
    }
}
