// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// How a sparkline control draws its values.
namespace DevExpress.Sparkline
{
    /// <summary>A kind of sparkline view; the stand-in names none (callers use the type only).</summary>
    public enum SparklineViewType { }

    public class SparklineViewBase
    {
        public SparklineViewBase(SparklineViewType type) { Type = type; }
        public SparklineViewType Type { get; }
        public static SparklineViewBase CreateView(SparklineViewType type) => new SparklineViewBase(type);
    }
}
