/*
 * Ids of localizable texts for the report generator wizard pages, numbered from zero.
 */
namespace DevExpress.XtraReports.ReportGeneration.Wizard.Localization {
    public enum ReportGeneratorWizardStringId {
        Wizard_EndPageLabelText,
        Wizard_StartPageLabelText,
        Wizard_OptionsGeneralLabelText,
        Wizard_OptionsGroupingLabelText,
        Wizard_OptionsStyledText
    }
}
