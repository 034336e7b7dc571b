// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
namespace DevExpress.XtraPrinting.Shape.Native
{
    /// <summary>Identifies a kind of shape of a shape control; the stand-in knows no shapes.</summary>
    public enum ShapeId { }
}
