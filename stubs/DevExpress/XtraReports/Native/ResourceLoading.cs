// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Cursors and bitmaps read from the embedded resources next to a type; null when there is none.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Native
{
    public static class ResLoaderBase
    {
        public static System.Resources.ResourceSet GetResourceSet(System.Resources.ResourceManager manager) =>
            manager.GetResourceSet(System.Globalization.CultureInfo.InvariantCulture, true, true);

        static System.IO.Stream Open(string name, Type type) => type.Assembly.GetManifestResourceStream(type.Namespace + "." + name);

        public static Cursor LoadColoredCursor(string name, Type type)
        {
            var stream = Open(name, type);
            return stream == null ? null : new Cursor(stream);
        }

        public static Bitmap LoadBitmap(string name, Type type, Color transparent)
        {
            using (var stream = Open(name, type))
            {
                if (stream == null) return null;
                var bmp = new Bitmap(Image.FromStream(stream));
                if (!transparent.IsEmpty) bmp.MakeTransparent(transparent);
                return bmp;
            }
        }
    }
}

namespace DevExpress.XtraReports.Native
{
    /// <summary>Applies a control's design-time properties kept in resources; the stand-in keeps none.</summary>
    public static class ResLoader
    {
        public static void LoadDesignTimeProperties(DevExpress.XtraReports.UI.XRControl control, System.ComponentModel.Design.IDesignerHost host, System.Resources.ResourceSet resources) { }
    }
}

namespace DevExpress.XtraReports
{
    /// <summary>Anchors the names of the designer's embedded resources.</summary>
    public class LocalResFinder
    {
        public static System.Reflection.Assembly Assembly => typeof(LocalResFinder).Assembly;
        public static string GetFullName(string name) => typeof(LocalResFinder).Namespace + "." + name;
    }

    /// <summary>Anchors the names of the report controls' embedded resources.</summary>
    public class ResFinder
    {
    }
}
