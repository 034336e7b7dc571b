/*
 * Drives a ribbon gallery that lists the chart palettes of the selected XRChart, checks the
 * current palette and recolors the bar item's own SVG icon to match it. The gallery is filled
 * lazily on popup rather than in Init. The single group's Tag records the hash code of the chart's
 * palette repository, and items are rebuilt only when that hash no longer matches. Item Tags hold
 * palette names, which are sent as the command value on click and matched when checking the
 * current value. Preview bitmaps are cached per palette and disposed with this object.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.UserDesigner.Native {
	internal class ChartPalleteNameItemLogic : GallerySubItemLogic {
		protected override int RowCount { get { return 10; } }
		protected override Size ImageSize { get { return new Size(131, 10); } }
		protected override bool UseComponentChangedLogic { get { return true; } }
		protected override bool UseSelectionChangedLogic { get { return true; } }
		/// <summary>
		/// Cache of rendered preview images keyed by palette, so a rebuild of the gallery reuses
		/// bitmaps instead of drawing new ones.
		/// </summary>
		Dictionary<Palette, Image> predefinedPalettes = new Dictionary<Palette, Image>();
		public ChartPalleteNameItemLogic(CommandBarItem commandBarItem, RibbonControl ribbon)
			: base(commandBarItem, ribbon) {
			// Single-radio checking lets only one palette appear checked at a time.
			Gallery.ItemCheckMode = DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode.SingleRadio;
			Gallery.ItemImageLocation = DevExpress.Utils.Locations.Top;
			Gallery.AutoSize = DevExpress.XtraBars.Ribbon.GallerySizeMode.Both;
			Gallery.ItemImageLayout = DevExpress.Utils.Drawing.ImageLayoutMode.TopCenter;
			var itemCaptionAppearance = this.Gallery.Appearance.ItemCaptionAppearance;
			this.SetupAppearance(itemCaptionAppearance.Normal, itemCaptionAppearance.Hovered, itemCaptionAppearance.Pressed, itemCaptionAppearance.Disabled);
		}
		private void SetupAppearance(params DevExpress.Utils.AppearanceObject[] appearances) {
			foreach(DevExpress.Utils.AppearanceObject appearance in appearances) {
				appearance.Options.UseTextOptions = true;
				appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			}
		}
		XRChart GetChartFromComponent(object component) {
			// Accepts the chart itself, or a FakeComponent whose Parent is an XRChart; any other
			// component gives null.
			var chart = (component as XRChart) ?? ((component is DevExpress.XtraCharts.Design.FakeComponent) ? ((DevExpress.XtraCharts.Design.FakeComponent)component).Parent as XRChart : null);
			return chart;
		}
		/// <summary>
		/// Items are (re)built here just before the dropdown opens, and only then is the check mark
		/// synced to the chart's current palette name.
		/// </summary>
		protected override void OnBeforePopup(object sender, EventArgs e) {
			if(NeedRefreshItems())
				RefreshItems();
			UpdateBarItemValueFromSelectedComponents();
		}
		private bool NeedRefreshItems() {
			if(Gallery.Groups.Count > 0) {
				var chart = GetChartFromComponent(this.SelectionService.PrimarySelection);
				var tag = Gallery.Groups[0].Tag;
				// A rebuild is needed when the stored tag is missing, is not an int, or differs
				// from the repository's current hash. For example, after the selection moves to a
				// chart whose repository hashes differently, the comparison fails and the gallery
				// is refilled.
				return (tag == null) || !(tag is int) || (((int)tag) != chart.PaletteRepository.GetHashCode());
			}
			return true;
		}
		/// <summary>
		/// Nothing is filled here; items are first built in OnBeforePopup, when a chart can be read
		/// from the selection.
		/// </summary>
		public override void Init() {
		}
		void RefreshItems() {
			ClearItems();
			FillItems();
		}
		void ClearItems() {
			// Items are cleared from each group before the groups themselves are removed.
			foreach(GalleryItemGroup group in Gallery.Groups)
				group.Items.Clear();
			Gallery.Groups.Clear();
		}
		protected override void FillItems() {
			var chart = GetChartFromComponent(this.SelectionService.PrimarySelection);
			var allPalettes = chart.PaletteRepository;
			// The repository's hash is stored on the group so NeedRefreshItems can tell later
			// whether the gallery is stale.
			Gallery.Groups.Add(new GalleryItemGroup() { Tag = allPalettes.GetHashCode() });
			foreach(var paletteName in allPalettes.PaletteNames) {
				var palette = allPalettes[paletteName];
				// Caption shows the palette's display name, while Tag keeps the repository key
				// used for the command and for value matching.
				var currentItem = new GalleryItem() { Caption = palette.DisplayName, Tag = paletteName };
				currentItem.ImageOptions.Image = GetPredefinedPaletteImage(palette);
				Gallery.Groups[0].Items.Add(currentItem);
			}
		}
		private Image GetPredefinedPaletteImage(Palette palette) {
			Image image;
			if(!predefinedPalettes.TryGetValue(palette, out image)) {
				image = PaletteUtils.CreateEditorImage(palette, 0);
				predefinedPalettes.Add(palette, image);
			}
			return image;
		}
		protected override object GetValueFromComponent(object component) {
			return GetChartFromComponent(component).PaletteName;
		}
		protected override bool RefreshOnComponentChanged(object component, string propertyName) {
			return GetChartFromComponent(component) != null && (propertyName == null || propertyName == "PaletteName");
		}
		protected override void SetBarItemValue(object value) {
			base.SetBarItemValue(value);
			var paletteName = value as string;
			// Only a non-empty palette name recolors the icon; null or empty values just update
			// the check state through the base call.
			if(!string.IsNullOrEmpty(paletteName)) {
				var chart = GetChartFromComponent(this.SelectionService.PrimarySelection);
				if(chart != null)
					UpdateBarItemImageColors(chart.PaletteRepository[paletteName]);
			}
		}
		private void UpdateBarItemImageColors(Palette currentPalette) {
			// Saving the current default SVG to XML and loading it back gives a new SvgImage whose
			// rectangles can be recolored and then set as the default.
			Stream stream = new MemoryStream();
			SvgSerializer.SaveSvgImageToXML(stream, BarItem.ImageOptions.DefaultSvgImage);
			stream.Position = 0;
			var svgImage = DevExpress.Utils.Svg.SvgImage.FromStream(stream);
			if(svgImage == null)
				return;
			var rectanges = svgImage.Root.Elements.OfType<DevExpress.Utils.Svg.SvgRectangle>().ToArray();
			for(int i = 0; i < rectanges.Length; i++) {
				// Rectangles beyond the palette's color count reuse its last color: with 5
				// rectangles and a 3-color palette, rectangles 3 and 4 both take color index 2.
				var index = Math.Min(i, currentPalette.Count - 1);
				var color = currentPalette[index].Color;
				// Fill is written as #RRGGBB and alpha is dropped; R=255, G=128, B=0 gives
				// "#FF8000".
				rectanges[i].Fill = string.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
			}
			BarItem.ImageOptions.DefaultSvgImage = svgImage;
			BarItem.Refresh();
		}
		public override void Dispose() {
			if(predefinedPalettes != null) {
				predefinedPalettes.Values.Cast<Bitmap>().ForEach(x => x.Dispose());
				predefinedPalettes.Clear();
				predefinedPalettes = null;
			}
			base.Dispose();
		}
	}
}
