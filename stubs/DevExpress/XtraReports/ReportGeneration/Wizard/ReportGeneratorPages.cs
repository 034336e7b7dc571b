// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The report generator wizard's pages and their views; the stand-in's views show nothing and keep
// what is set.
using System;
using System.Collections.Generic;
using DevExpress.XtraExport.Helpers;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Wizards.Labels
{
    /// <summary>The label products (sheets of labels) the label wizard offers.</summary>
    public interface ILabelProductRepository { }

    public class LabelProductRepository : ILabelProductRepository { }

    public class LabelProductRepositoryFactory
    {
        public ILabelProductRepository Create() => new LabelProductRepository();
    }
}

namespace DevExpress.XtraReports.ReportGeneration.Wizard
{
    public interface IWizardViewOptionsGrouping : IWizardOptionsView { }
    public interface IWizardViewOptionsStyles : IWizardOptionsView { }
}

namespace DevExpress.XtraReports.ReportGeneration.Wizard.Presenters
{
    /// <summary>
    /// In this stub each page presenter is an empty class that reads no model and drives no view,
    /// unlike DevExpress, where a wizard page fills its view from the wizard model and writes the
    /// user's choices back to it.
    /// </summary>
    public class WizardOptionsGeneralPage<TModel> where TModel : ReportGridDataModel { }
    public class WizardOptionsGroupingPage<TModel> where TModel : ReportGridDataModel { }
    public class WizardOptionsStylesPage<TModel> where TModel : ReportGridDataModel { }
    public class WizardEndPage<TModel> where TModel : ReportGridDataModel { }
    public class WizardLayoutSettingsPage<TModel> where TModel : ReportGridDataModel { }
}

namespace DevExpress.XtraReports.ReportGeneration.Wizard.Views
{
    public class WizardStartPageView : DevExpress.XtraReports.Wizards.WizardPageView, IWizardStartPageView
    {
        public IGridViewFactoryBase View { get; set; }
        public IEnumerable<GridView> Components { get; set; }
    }

    public class WizardOptionsViewBase : DevExpress.XtraReports.Wizards.WizardPageView, IWizardOptionsView
    {
        public XtraReport Report { get; set; }
        public ReportGenerationOptions Options { get; } = new ReportGenerationOptions();
        public event EventHandler OptionsChanged;
        public event EventHandler PageLoad;
        protected void OnOptionsChanged() => OptionsChanged?.Invoke(this, EventArgs.Empty);
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            PageLoad?.Invoke(this, EventArgs.Empty);
        }
    }

    public class WizardViewOptionsGeneral : WizardOptionsViewBase, IWizardViewOptionsGeneral
    {
        public ReportGeneratorGridViewType ViewType { get; set; }
    }

    public class WizardViewOptionsGrouping : WizardOptionsViewBase, IWizardViewOptionsGrouping { }

    public class WizardViewOptionsStyles : WizardOptionsViewBase, IWizardViewOptionsStyles { }

    public class WizardEndPageView : DevExpress.XtraReports.Wizards.WizardPageView, IWizardEndPageView
    {
        public string ReportFileName { get; set; }
        public string ReportFilePath { get; set; }
        public bool AddToProject { get; set; }
        public event EventHandler PageLoad;
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            PageLoad?.Invoke(this, EventArgs.Empty);
        }
    }
}
