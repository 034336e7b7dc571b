/*
 * Skinned painter for the in-place edit panel. The frame is the reports skin's PageBorder element
 * for the stored look-and-feel, sized to BorderBounds and drawn with its border parts allowed. The
 * shared background fill is painted over Bounds afterwards.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraReports.Design {
    public class EditPanelPainterSkin : EditPanelPainterBase {
        UserLookAndFeel lookAndFeel;
        public EditPanelPainterSkin(UserLookAndFeel lookAndFeel) {
            this.lookAndFeel = lookAndFeel;
        }
        public override void DrawObject(EditPanelViewInfo viewInfo, DevExpress.Utils.Drawing.GraphicsCache cache) {
            // A new skin helper for the reports product is created on every draw.
            SkinHelperBase descriptor = new SkinHelperBase((SkinProductId)SkinProductIdEnum.XtraReports);
            var skinElementInfo = descriptor.GetSkinElementInfo(this.lookAndFeel, "PageBorder", viewInfo.BorderBounds);
            skinElementInfo.AllowBorderParts();
            ObjectPainter.DrawObject(cache, SkinElementPainter.Default, skinElementInfo);
            DrawBackground(viewInfo, cache);
        }
    }
}
