// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The chart's strings. The stand-in carries no translations: a string is its identifier's name.
namespace DevExpress.XtraCharts.Localization
{
    public enum ChartStringId
    {
        CommandAddSeriesView,
        CommandRemoveSeries,
        CommandAddAnnotation,
        CommandRemoveAnnotation,
        CommandLoadLayout,
        CommandEditPalettes,
        MlgSeriesNametheSameColorPalette,
        MlgSeriesNameBaseColor,
    }

    public static class ChartLocalizer
    {
        public static string GetString(ChartStringId id) => id.ToString();
    }
}
