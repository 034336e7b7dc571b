// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Images of chart palettes and appearances for the designer's galleries, and the chart designer's view
// type groups and strings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraCharts
{
    public static class AppearanceImageHelper
    {
        /// <summary>A sample of the view in the palette's color; the stand-in fills it with that color.</summary>
        public static Image CreateImage(ViewType viewType, ChartAppearance appearance, Palette palette, int colorNumber)
        {
            var bmp = new Bitmap(81, 51);
            var color = palette != null && palette.Count > 0 ? palette[Math.Max(0, Math.Min(colorNumber, palette.Count) - 1)].Color : Color.Gray;
            using (var g = Graphics.FromImage(bmp)) using (var b = new SolidBrush(color)) g.FillRectangle(b, 4, 4, 73, 43);
            return bmp;
        }
    }
}

namespace DevExpress.XtraCharts.Native
{
    public static class PaletteUtils
    {
        /// <summary>A strip of the palette's colors, from the given one on.</summary>
        public static Image CreateEditorImage(Palette palette, int startIndex)
        {
            var bmp = new Bitmap(Math.Max(1, palette.Count) * 10, 10);
            using (var g = Graphics.FromImage(bmp))
                for (int i = startIndex; i < palette.Count; i++)
                    using (var b = new SolidBrush(palette[i].Color)) g.FillRectangle(b, (i - startIndex) * 10, 0, 10, 10);
            return bmp;
        }
    }

    public static class SeriesViewFactory
    {
        /// <summary>The view type's display name.</summary>
        public static string GetStringID(ViewType viewType) => viewType.ToString();
    }
}

namespace DevExpress.XtraCharts.Designer
{
    public class ViewTypeGroup
    {
        public ViewTypeGroup(string name, List<ViewType> viewTypes) { Name = name; ViewTypes = viewTypes; }
        public string Name { get; }
        public List<ViewType> ViewTypes { get; }
    }
}

namespace DevExpress.XtraCharts.Designer.Localization
{
    public enum ChartDesignerStringId
    {
        GroupAreas, GroupAreas3D, GroupBars, GroupBars3D, GroupFinancial, GroupFunnel, GroupGantt, GroupLines, GroupLines3D,
        GroupPieDoughnut, GroupPointBubble, GroupPolar, GroupRadar, GroupRanges
    }

    public static class ChartDesignerLocalizer
    {
        public static string GetString(ChartDesignerStringId id) => id.ToString();
    }
}
