// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The images field lists show by a column's kind of type; the stand-in carries no images.
using System;

namespace DevExpress.Data.Browsing.Design
{
    /// <summary>The kind of a field's type, as field lists tell it by image.</summary>
    public enum TypeSpecifics { }

    public class TypeSpecificsService
    {
        /// <summary>The kind of the type; the stand-in tells no kinds apart.</summary>
        public TypeSpecifics GetTypeSpecifics(Type type) => default(TypeSpecifics);
    }

    public class ColumnImageProvider
    {
        public static ColumnImageProvider Instance { get; } = new ColumnImageProvider();
        /// <summary>The image of the column's kind: none (-1), as the stand-in's collections hold no images.</summary>
        public int GetColumnImageIndex(object column, TypeSpecifics specifics) => -1;
        public DevExpress.Utils.ImageCollection CreateImageCollection() => new DevExpress.Utils.ImageCollection();
        public DevExpress.Utils.ImageCollection CreateSvgImageCollection() => new DevExpress.Utils.ImageCollection();
    }
}
