// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The designer's strings. The stand-in carries no translations: a string is its identifier's name.
namespace DevExpress.XtraReports.Localization
{
    public enum ReportStringId
    {
        EditorsMsg_ModifiedBandType_Pattern_Many,
        EditorsMsg_ModifiedBandType_Pattern_Single,
        EditorsMsg_ModifiedBandType_Caption,
        UD_Expression,
        UD_DataBindings,
        TabAppearance,
        TabBehavior,
        TabData,
        TabDesign,
        TabLayout,
        TabOther,
        Msg_LoadReportError,
        Msg_ExceptionCaption,
        Msg_XtraReports,
    }

    public static class ReportLocalizer
    {
        public static string GetString(ReportStringId id) => id.ToString();
    }

    public static class ReportStringIdExtensions
    {
        public static string GetString(this ReportStringId id) => ReportLocalizer.GetString(id);
    }
}
