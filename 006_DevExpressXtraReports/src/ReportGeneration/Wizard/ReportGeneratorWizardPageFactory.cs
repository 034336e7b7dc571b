/*
 * Registers everything the report generator wizard resolves from the IoC container. Each wizard
 * step is registered twice: the presenter page closed over TModel as a concrete type, and the view
 * interface mapped to its WinForms view, so a page can be resolved by type and receive its view.
 * The label product repository is built once and shared as a single instance.
 */
using DevExpress.DataAccess.Wizard;
using DevExpress.Utils.IoC;
using DevExpress.XtraReports.ReportGeneration.Wizard.Presenters;
using DevExpress.XtraReports.ReportGeneration.Wizard.Views;
using DevExpress.XtraReports.Wizards.Labels;

namespace DevExpress.XtraReports.ReportGeneration.Wizard {
    public class ReportGeneratorWizardPageFactory<TModel> : IWizardClient where TModel : ReportGridDataModel {
        public void RegisterDependencies(IntegrityContainer container) {
            // The repository is created eagerly here, so every resolution gets this same object
            // instead of a new one.
            container.RegisterInstance<ILabelProductRepository>(new LabelProductRepositoryFactory().Create());

            // Registered by concrete type because the runner names WizardStartPage<TModel> as its
            // first page and the container must build it from that type.
            container.RegisterType<WizardStartPage<TModel>>();
            container.RegisterType<IWizardStartPageView, WizardStartPageView>();
            
            container.RegisterType<WizardOptionsGeneralPage<TModel>>();
            container.RegisterType<IWizardViewOptionsGeneral, WizardViewOptionsGeneral>();

            container.RegisterType<WizardOptionsGroupingPage<TModel>>();
            container.RegisterType<IWizardViewOptionsGrouping, WizardViewOptionsGrouping>();

            container.RegisterType<WizardOptionsStylesPage<TModel>>();
            container.RegisterType<IWizardViewOptionsStyles, WizardViewOptionsStyles>();

            container.RegisterType<WizardEndPage<TModel>>();
            container.RegisterType<IWizardEndPageView, WizardEndPageView>();
            
            container.RegisterType<WizardLayoutSettingsPage<TModel>>();
            container.RegisterType<IWizardLayoutSettingsPage, WizardLayoutSettingsPage>();
        }
    }
}
