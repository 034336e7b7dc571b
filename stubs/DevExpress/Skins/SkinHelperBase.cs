// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// SkinHelperBase: hands out the skin elements of one product's skin, by name (the stand-in's carry no image).
using System.Drawing;
using DevExpress.LookAndFeel;

namespace DevExpress.Skins
{
    public enum SkinProductIdEnum { XtraReports }
    public enum SkinProductId { XtraReports }

    public class SkinHelperBase
    {
        public SkinHelperBase(SkinProductId productId) { ProductId = productId; }
        public SkinProductId ProductId { get; }
        public SkinElementInfo GetSkinElementInfo(UserLookAndFeel lookAndFeel, string elementName, Rectangle bounds) =>
            new SkinElementInfo(new SkinElement(elementName), bounds);
    }
}
