// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
namespace DevExpress.XtraPrinting.Native
{
    /// <summary>Two values kept together (a data source and its data member, for the field pickers).</summary>
    public class Pair<TFirst, TSecond>
    {
        public Pair() { }
        public Pair(TFirst first, TSecond second) { First = first; Second = second; }
        public TFirst First { get; set; }
        public TSecond Second { get; set; }
    }
}
