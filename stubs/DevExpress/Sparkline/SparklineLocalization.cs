// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The display names of the sparkline view kinds.
namespace DevExpress.Sparkline.Localization
{
    public static class SparklineLocalizationHelper
    {
        public static string GetSparklineViewName(SparklineViewType type) => type.ToString();
    }
}
