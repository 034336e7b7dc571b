/*
 * Drives a ribbon gallery listing the styles of the active report, each shown with a preview
 * bitmap that draws the style's back color, borders, padding, font and alignment on sample text.
 * When a design panel is activated, it subscribes to that panel's component change service and
 * rebuilds the gallery. It rebuilds again when a style is added, changed or disposed after
 * removal, or when the report's StyleSheetPath changes. When the panel is deactivated, it
 * unsubscribes. Clearing disposes every preview bitmap before the items go. The gallery's selected
 * value is the style name of the selected control or style holder.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.XtraReports.Native;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Design;
using DevExpress.Utils;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Native.Behaviors;
using DevExpress.Utils.Behaviors;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraReports.Native.UI;
using DevExpress.XtraReports.Design.ContextActions;
using DevExpress.XtraReports.Native.ContextActions;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Design.Services;
using DevExpress.XtraReports.Localization;
using DevExpress.CodeParser;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraReports.Design.PosExtensions;
using DevExpress.XtraBars.Ribbon;
using DevExpress.Utils.Imaging;
using DevExpress.Utils.Gallery;
using DevExpress.XtraPrinting.Text;

namespace DevExpress.XtraReports.UserDesigner.Native {
	internal class StyleNameGalleryItemLogic : GalleryItemLogic {
		const string text = "AaBbCcDdEe";
		/// <summary>
		/// Caps the preview border in pixels, e.g. a style BorderWidth of 25 is drawn as 10, so
		/// thick borders do not fill the small image.
		/// </summary>
		const int maxBorderWidth = 10;
		/// <summary>
		/// One shared instance: CreatePreviewStyleImage overwrites its Alignment and LineAlignment
		/// for each style before drawing.
		/// </summary>
		static System.Drawing.StringFormat format = CreateFormat();
		static System.Drawing.StringFormat CreateFormat() {
			// Cloned so setting NoWrap does not modify the global GenericDefault; NoWrap keeps the
			// sample text on one line.
			System.Drawing.StringFormat format = StringFormat.GenericDefault.Clone() as StringFormat;
			format.FormatFlags = StringFormatFlags.NoWrap;
			return format;
		}
		public StyleNameGalleryItemLogic(CommandGalleryBarItem galleryBarItem)
			: base(galleryBarItem) {
			// Applies the same trimming and centering to all four caption states so the caption
			// does not shift on hover, press or disable.
			StateAppearances appearances = Gallery.Appearance.ItemCaptionAppearance;
			SetupAppearance(appearances.Normal, appearances.Hovered, appearances.Pressed, appearances.Disabled);
		}
		void SetupAppearance(params AppearanceObject[] appearances) {
			foreach(AppearanceObject appearance in appearances) {
				appearance.Options.UseTextOptions = true;
				appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
				appearance.TextOptions.HAlignment = HorzAlignment.Center;
			}
		}
		/// <summary>
		/// Draws nothing for zero width or no sides; Solid and Double have their own routines, and
		/// every other dash style is stroked with a patterned pen.
		/// </summary>
		static void DrawPreviewBorders(Graphics graphics, Rectangle rect, XRControlStyle style, float borderWidth) {
			if(borderWidth == 0)
				return;
			if(style.Borders == BorderSide.None)
				return;
			if(style.BorderDashStyle == BorderDashStyle.Solid)
				DrawSolidBorder(graphics, rect, style.BorderColor, style.Borders, borderWidth);
			else if(style.BorderDashStyle == BorderDashStyle.Double)
				DrawDoubleBorder(graphics, rect, style.BorderColor, style.Borders, borderWidth);
			else
				DrawBorderDashDot(graphics, rect, style.BorderColor, style.Borders, borderWidth, style.BorderDashStyle);
		}
		/// <summary>
		/// A pen is centered on its line, so the rectangle is inset by half the width to keep
		/// strokes inside. The pen width is truncated, e.g. 2.5 gives a 2-pixel pen with a 1.25
		/// inset. Square caps extend each line so adjacent sides meet at the corners.
		/// </summary>
		static void DrawBorderDashDot(Graphics gr, RectangleF rect, Color color, BorderSide sides, float borderWidth, BorderDashStyle dashStyle) {
			Pen pen = new Pen(color, (int)borderWidth);
			pen.EndCap = pen.StartCap = System.Drawing.Drawing2D.LineCap.Square;
			pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
			pen.DashPattern = VisualBrick.GetDashPattern(dashStyle);
			float inflate = -borderWidth / 2;
			RectangleF rectangle = RectangleF.Inflate(rect, inflate, inflate);
			if((int)(sides & BorderSide.Left) > 0)
				gr.DrawLine(pen, RectHelper.TopLeft(rectangle), RectHelper.BottomLeft(rectangle));
			if((int)(sides & BorderSide.Right) > 0)
				gr.DrawLine(pen, RectHelper.BottomRight(rectangle), RectHelper.TopRight(rectangle));
			if((int)(sides & BorderSide.Top) > 0)
				gr.DrawLine(pen, RectHelper.TopRight(rectangle), RectHelper.TopLeft(rectangle));
			if((int)(sides & BorderSide.Bottom) > 0)
				gr.DrawLine(pen, RectHelper.BottomLeft(rectangle), RectHelper.BottomRight(rectangle));
			pen.Dispose();
		}
		/// <summary>
		/// Fills strips instead of stroking lines. For a 100x40 rect with width 3, the left strip
		/// covers x 0–3 and the right strip, shifted by 97, covers x 97–100. Top and bottom follow
		/// the same pattern vertically.
		/// </summary>
		static void DrawSolidBorder(Graphics gr, RectangleF rect, Color color, BorderSide sides, float borderWidth) {
			System.Drawing.Brush brush = new SolidBrush(color);
			RectangleF rc = new RectangleF(rect.Location, new SizeF(borderWidth, rect.Height));
			if((int)(sides & BorderSide.Left) > 0)
				gr.FillRectangle(brush, rc);
			if((int)(sides & BorderSide.Right) > 0) {
				rc.Offset(rect.Width - borderWidth, 0);
				gr.FillRectangle(brush, rc);
			}
			rc = new RectangleF(rect.Location, new SizeF(rect.Width, borderWidth));
			if((int)(sides & BorderSide.Top) > 0)
				gr.FillRectangle(brush, rc);
			if((int)(sides & BorderSide.Bottom) > 0) {
				rc.Offset(0, rect.Height - borderWidth);
				gr.FillRectangle(brush, rc);
			}
			brush.Dispose();
		}
		/// <summary>
		/// Splits the width into thirds (outer line, gap, inner line). For width 9, two 3-pixel
		/// borders are drawn, the inner one on a rectangle inset by 6 via RectHelper.InflateRect
		/// with the same sides.
		/// </summary>
		static void DrawDoubleBorder(Graphics graphics, RectangleF rect, Color color, BorderSide sides, float borderWidth) {
			float lineWidth = borderWidth / 3;
			DrawSolidBorder(graphics, rect, color, sides, lineWidth);
			RectangleF inflatedRect = RectHelper.InflateRect(rect, -lineWidth * 2, sides);
			DrawSolidBorder(graphics, inflatedRect, color, sides, lineWidth);
		}
		/// <summary>
		/// Order matters: background first, then borders, then text in the area left after padding
		/// and border deflation. The bitmap is owned by the gallery item and disposed in
		/// ClearItems.
		/// </summary>
		static Bitmap CreatePreviewStyleImage(Size size, XRControlStyle style) {
			Bitmap result = new Bitmap(size.Width, size.Height);
			using(Graphics g = Graphics.FromImage(result)) {
				Rectangle r = new Rectangle(Point.Empty, size);
				TextAlignment ta = style.TextAlignment;
				format.Alignment = GraphicsConvertHelper.ToHorzStringAlignment(ta);
				format.LineAlignment = GraphicsConvertHelper.ToVertStringAlignment(ta);
				// An unset, transparent or empty back color falls back to white so the sample text
				// stays visible.
				Color backColor = style.IsSetBackColor && !DXColor.IsTransparentOrEmpty(style.BackColor) ? style.BackColor : Color.White;
				using(SolidBrush backBrush = new SolidBrush(backColor)) g.FillRectangle(backBrush, new RectangleF(Point.Empty, size));
				float borderWidth = Math.Min(style.BorderWidth, maxBorderWidth);
				// If the capped border is as wide or tall as the image, only the background is
				// kept, without borders or text.
				if(size.Width - borderWidth <= 0 || size.Height - borderWidth <= 0)
					return result;
				DrawPreviewBorders(g, r, style, borderWidth);
				// Padding is converted at pixel DPI because the bitmap is measured in pixels.
				RectangleF r1 = style.Padding.Deflate(r, GraphicsDpi.Pixel);
				r1 = BrickStyle.DeflateBorderWidth(r1, style.Borders, borderWidth);
				// Skips the text when padding and borders leave no positive area, which would
				// otherwise be an invalid layout rectangle.
				if(r1.Width <= 0 || r1.Height <= 0)
					return result;
				using(SolidBrush foreBrush = new SolidBrush(style.ForeColor)) g.DrawString(text, style.Font, foreBrush, r1, format);
			}
			return result;
		}
		/// <summary>
		/// Empty handler, subscribed in Init and removed in Dispose.
		/// </summary>
		void Ribbon_ShowCustomizationMenu(object sender, RibbonCustomizationMenuEventArgs e) {
		}
		/// <summary>
		/// The direct cast requires the item's manager to be a RibbonBarManager; otherwise it
		/// throws InvalidCastException.
		/// </summary>
		public override void Init() {
			((RibbonBarManager)GalleryBarItem.Manager).Ribbon.ShowCustomizationMenu += Ribbon_ShowCustomizationMenu;
			InitStyleItemPageReduceOperation();
		}
		/// <summary>
		/// Finds the first link to this gallery on the home ribbon page and registers one reduce
		/// operation for it, then stops. If there is no ribbon manager, no home page or no link,
		/// nothing is added.
		/// </summary>
		void InitStyleItemPageReduceOperation() {
			RibbonBarManager ribbonBarManager = GalleryBarItem.Manager as RibbonBarManager;
			if(ribbonBarManager != null) {
				RibbonPage page = ribbonBarManager.Ribbon.GetPage(x => x is XRHomeRibbonPage);
				if(page != null) {
					foreach(RibbonPageGroup group in page.Groups) {
						foreach(BarItemLink link in group.ItemLinks) {
							if(link.Item == GalleryBarItem) {
								AddReduceOperation(page, group, group.ItemLinks.IndexOf(link));
								return;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The operation is tied to this group and to the link's position inside it, so it relies
		/// on the index found at Init time.
		/// </summary>
		void AddReduceOperation(RibbonPage page, RibbonPageGroup pageGroup, int linkIndex) {
			ReduceOperation reduceOperation = new ReduceOperation();
			reduceOperation.Operation = ReduceOperationType.LargeButtons;
			reduceOperation.Behavior = ReduceOperationBehavior.UntilAvailable;
			reduceOperation.Group = pageGroup;
			reduceOperation.ItemLinkIndex = linkIndex;
			page.ReduceOperations.Add(reduceOperation);
		}
		/// <summary>
		/// Removes the handler added in Init before the base cleanup, using the same cast.
		/// </summary>
		public override void Dispose() {
			((RibbonBarManager)GalleryBarItem.Manager).Ribbon.ShowCustomizationMenu -= Ribbon_ShowCustomizationMenu;
			base.Dispose();
		}
		/// <summary>
		/// Caption and Tag both hold the style name; the preview is drawn at the gallery's current
		/// ImageSize.
		/// </summary>
		GalleryItem CreateItemFromStyle(XRControlStyle style) {
			GalleryItem item = new GalleryItem();
			item.Caption = style.Name;
			item.Tag = style.Name;
			item.SuperTip = CreateToolTip(style.Name);
			item.ImageOptions.Image = CreatePreviewStyleImage(Gallery.ImageSize, style);
			return item;
		}
		protected internal override void ClearEditor() {
			ClearItems();
		}
		/// <summary>
		/// Assumes the gallery was just cleared, because items go into Groups[0]. With styles, it
		/// adds one previewed item per name with an 80-pixel max width. With none, it adds a single
		/// imageless placeholder item with localized texts.
		/// </summary>
		protected override void FillItems() {
			Gallery.Groups.Add(new GalleryItemGroup());
			IXRControlStyleContainer styleContainer = DesignPanel.Report.StyleContainer;
			string[] names = styleContainer.GetNames();
			if(names.Length > 0) {
				Gallery.ShowItemImage = true;
				Gallery.MaxItemWidth = 80;
				foreach(string name in names) {
					XRControlStyle style = styleContainer[name];
					this.Gallery.Groups[0].Items.Add(CreateItemFromStyle(style));
				}
			}
			else {
				this.Gallery.ShowItemImage = false;
				this.Gallery.MaxItemWidth = 0;
				GalleryItem item = new GalleryItem();
				item.Caption = ReportLocalizer.GetString(ReportStringId.StyleSheet_NoStyles);
				item.Description = "     " + ReportLocalizer.GetString(ReportStringId.StyleSheet_EditStyles) + "     ";
				this.Gallery.Groups[0].Items.Add(item);
			}
		}
		/// <summary>
		/// Clear must run first so old bitmaps are disposed and FillItems gets an empty group list.
		/// </summary>
		void RefreshItems() {
			ClearItems();
			FillItems();
		}
		/// <summary>
		/// Every style item owns its preview bitmap, so it is disposed here. The placeholder has no
		/// image, hence the null check.
		/// </summary>
		void ClearItems() {
			foreach(GalleryItemGroup group in Gallery.Groups) {
				foreach(GalleryItem item in group.Items)
					if(item.ImageOptions.Image != null)
						item.ImageOptions.Image.Dispose();
				group.Items.Clear();
			}
			Gallery.Groups.Clear();
		}
		/// <summary>
		/// Unsubscribes from the service of the panel being deactivated (the sender), pairing with
		/// the subscriptions made in OnDesignPanelActivated.
		/// </summary>
		protected override void OnDesignPanelDeactivated(object sender, EventArgs e) {
			base.OnDesignPanelDeactivated(sender, e);
			XRDesignPanel panel = (XRDesignPanel)sender;
			IComponentChangeService changeService = panel.GetService<IComponentChangeService>();
			if(changeService != null) {
				changeService.ComponentAdded -= ChangeService_ComponentAdded;
				changeService.ComponentRemoved -= ChangeService_ComponentRemoved;
				changeService.ComponentChanged -= ChangeService_ComponentChanged;
			}
		}
		/// <summary>
		/// Subscribes to the newly active panel's changes and rebuilds immediately, since the style
		/// list comes from that panel's report.
		/// </summary>
		protected override void OnDesignPanelActivated(object sender, EventArgs e) {
			base.OnDesignPanelActivated(sender, e);
			if(ChangeService != null) {
				ChangeService.ComponentAdded += ChangeService_ComponentAdded;
				ChangeService.ComponentRemoved += ChangeService_ComponentRemoved;
				ChangeService.ComponentChanged += ChangeService_ComponentChanged;
			}
			RefreshItems();
		}
		/// <summary>
		/// Any change on a style triggers a rebuild. A change to the report's StyleSheetPath
		/// triggers one too, since it can change the report's styles. Other report or control
		/// changes do not.
		/// </summary>
		void ChangeService_ComponentChanged(object sender, ComponentChangedEventArgs e) {
			object component = e.Component;
			if((component is XRControlStyle)
				|| (component is XtraReport && e.Member != null && e.Member.Name == "StyleSheetPath")) {
				RefreshItems();
			}
		}
		void ChangeService_ComponentAdded(object sender, ComponentEventArgs e) {
			if(e.Component is XRControlStyle) {
				RefreshItems();
			}
		}
		/// <summary>
		/// Removal alone does not rebuild. The rebuild waits for the removed style's Disposed
		/// event, so a style that is removed but never disposed leaves the gallery unchanged.
		/// </summary>
		void ChangeService_ComponentRemoved(object sender, ComponentEventArgs e) {
			if(e.Component is XRControlStyle) {
				e.Component.Disposed += Component_Disposed;
			}
		}
		/// <summary>
		/// The handler removes itself first so each removed style causes exactly one rebuild.
		/// </summary>
		void Component_Disposed(object sender, EventArgs e) {
			((IComponent)sender).Disposed -= Component_Disposed;
			RefreshItems();
		}
		/// <summary>
		/// The selection value is the control's StyleName, or the name of the style held by an
		/// XRControlStyles. A null style or any other component falls through to the base class.
		/// </summary>
		protected override object GetValueFromComponent(object component) {
			XRControl control = component as XRControl;
			if(control != null)
				return control.StyleName;
			XRControl.XRControlStyles styles = component as XRControl.XRControlStyles;
			if(styles != null) {
				XRControlStyle style = styles.Style;
				if(style != null)
					return style.Name;
			}
			return base.GetValueFromComponent(component);
		}
		/// <summary>
		/// A null property name means the whole component changed, so it triggers a refresh just
		/// like a StyleName or Style change.
		/// </summary>
		protected override bool RefreshOnComponentChanged(object component, string propertyName) {
			return (component is XRControl && (propertyName == null || propertyName == "StyleName")) ||
				(component is XRControl.XRControlStyles && (propertyName == null || propertyName == "Style"));
		}
	}
}
