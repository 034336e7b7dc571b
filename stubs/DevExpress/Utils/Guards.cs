// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Argument checks, hash codes and images read from an assembly's embedded resources.
using System;
using System.Drawing;
using System.Reflection;

namespace DevExpress.Utils
{
    public static class Guard
    {
        public static void ArgumentNotNull(object value, string name)
        {
            if (value == null) throw new ArgumentNullException(name);
        }

        public static void ArgumentMatch<T>(T value, string name, Func<T, bool> predicate)
        {
            if (!predicate(value)) throw new ArgumentException(name);
        }
    }

    public static class HashCodeHelper
    {
        public static int CalcHashCode(params object[] values)
        {
            int hash = 17;
            foreach (object v in values) hash = unchecked(hash * 31 + (v == null ? 0 : v.GetHashCode()));
            return hash;
        }
    }

    /// <summary>Images are read from the embedded resource of that name; null when the assembly has none.</summary>
    public static class ResourceImageHelper
    {
        public static Image CreateImageFromResources(string name, Assembly assembly)
        {
            using (var stream = assembly.GetManifestResourceStream(name))
                return stream == null ? null : new Bitmap(Image.FromStream(stream));
        }

        public static Image CreateImageFromResources(string name, Type type) =>
            CreateImageFromResources(type.Namespace + "." + name, type.Assembly);

        public static Svg.SvgImage CreateSvgImageFromResources(string name, Type type) =>
            CreateSvgImageFromResources(type.Namespace + "." + name, type.Assembly);

        public static Svg.SvgImage CreateSvgImageFromResources(string name, Assembly assembly)
        {
            using (var stream = assembly.GetManifestResourceStream(name))
                return stream == null ? null : new Svg.SvgImage(stream);
        }
    }
}
