// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The report wizard's strings. The stand-in carries no translations: a string is its identifier's name.
using DevExpress.Utils.Localization;

namespace DevExpress.XtraReports.Wizards.Localization
{
    public enum ReportBoxDesignerStringId
    {
        Wizard_WindowTitleReport,
        Wizard_MasterDetailAddGroupingLevel_Description,
        Wizard_ConfigureReportTemplateQuery_Description,
        Wizard_MapReportTemplateFields_Description,
        Wizard_MapReportTemplateFieldsToStaticValues_Description,
    }

    public class ReportDesignerLocalizer : XtraLocalizer<ReportBoxDesignerStringId>
    {
        public override string GetLocalizedString(ReportBoxDesignerStringId id) => id.ToString();
        public static string GetString(ReportBoxDesignerStringId id) => id.ToString();
    }
}
