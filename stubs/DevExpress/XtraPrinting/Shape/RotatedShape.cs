// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// RotatedShape: the shape a shape control draws, and the factory that makes one from its id.
namespace DevExpress.XtraPrinting.Shape.Native
{
    public class RotatedShape
    {
        public RotatedShape(ShapeId shapeId) { ShapeId = shapeId; }
        public ShapeId ShapeId { get; }
    }

    public static class ShapeFactory
    {
        public static RotatedShape Create(ShapeId shapeId) => new RotatedShape(shapeId);
        /// <summary>The shape kinds offered, with a sample image each; the stand-in knows no shapes.</summary>
        public static ShapeId[] ShapeNamesIds { get; } = new ShapeId[0];
        public static DevExpress.Utils.ImageCollection SampleImages { get; } = new DevExpress.Utils.ImageCollection();
    }
}
