// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
namespace DevExpress.XtraPrinting.Native
{
    public static class UAlgoHelper
    {
        /// <summary>Usage statistics (added controls, smart-tag settings, gallery actions); the stand-in collects none.</summary>
        public static void SendAddControlData(object control, string source) { }
        public static void SendSetPropertyFromSmartTagData(object component, string propertyName) { }
        public static void SendInteractionWithGalleryData(string action, string itemKind) { }
    }
}
