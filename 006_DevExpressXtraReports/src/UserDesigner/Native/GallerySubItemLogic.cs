/*
 * Base logic for a command bar item whose drop-down is a one-column gallery of choices. The
 * constructor builds the gallery with a single group, sets it as the item's drop-down and
 * subscribes to popup and item-click events. Init then lets the subclass fill the gallery through
 * the AddGallerySubItem overloads. Each gallery item's Tag holds the value it stands for: a click
 * executes the command with that Tag, and SetBarItemValue checks the items whose Tag equals a
 * value read from the report. Dispose unsubscribes the handlers and releases the drop-down.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraReports.UI;
using DevExpress.Utils.Svg;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraReports.UserDesigner.Native {
	abstract class GallerySubItemLogic : CommandBarItemLogicBase {
		protected abstract void FillItems();
		/// <summary>
		/// Read inside the base constructor, before any subclass constructor body runs, so an
		/// override must not rely on state set there.
		/// </summary>
		protected abstract int RowCount {
			get;
		}
		GalleryDropDown galleryDropDown = new GalleryDropDown();
		protected GalleryDropDown GalleryDropDown {
			get {
				return galleryDropDown;
			}
		}
		protected InDropDownGallery Gallery {
			get {
				return galleryDropDown.Gallery;
			}
		}
		protected CommandBarItem CommandBarItem {
			get {
				return (CommandBarItem)BarItem;
			}
		}
		protected override ReportCommand Command {
			get {
				return CommandBarItem.Command;
			}
		}
		/// <summary>
		/// Gallery items are not refreshed through the selection-changed or component-changed paths
		/// of the base logic.
		/// </summary>
		protected override bool UseSelectionChangedLogic {
			get { return false; }
		}
		protected override bool UseComponentChangedLogic {
			get { return false; }
		}
		public GallerySubItemLogic(CommandBarItem commandBarItem, RibbonControl ribbon)
			: base(commandBarItem) {
			this.galleryDropDown.Ribbon = ribbon;
			this.galleryDropDown.BeforePopup += new CancelEventHandler(OnBeforePopup);
			this.galleryDropDown.GalleryItemClick += new GalleryItemClickEventHandler(OnGalleryItemClick);
			// All items live in this first group; the add, set and reset methods all index
			// Groups[0].
			this.Gallery.Groups.Add(new DevExpress.XtraBars.Ribbon.GalleryItemGroup());
			this.Gallery.ItemImageLayout = ImageLayoutMode.TopCenter;
			this.Gallery.ItemImageLocation = DevExpress.Utils.Locations.Top;
			this.Gallery.ColumnCount = 1;
			this.Gallery.ShowGroupCaption = false;
			this.Gallery.ShowItemText = true;
			this.Gallery.DrawImageBackground = false;
			this.Gallery.RowCount = RowCount;
			this.Gallery.ShowScrollBar = DevExpress.XtraBars.Ribbon.Gallery.ShowScrollBar.Hide;
			this.Gallery.ScaleImages = DevExpress.Utils.DefaultBoolean.True;
			// ImageSize is virtual and is read here during construction, so the same rule about
			// subclass state applies as for RowCount.
			this.Gallery.ImageSize = ImageSize;
			commandBarItem.DropDownControl = galleryDropDown;
		}
		protected virtual Size ImageSize {
			get {
				return new Size(32, 32);
			}
		}
		protected virtual void OnBeforePopup(object sender, EventArgs e) { }
		/// <summary>
		/// Defaults to the command's name and is paired with each value's ToString to look up that
		/// item's SVG image.
		/// </summary>
		protected virtual string SubItemImagePrefix {
			get {
				return Command.ToString();
			}
		}
		void OnGalleryItemClick(object sender, GalleryItemClickEventArgs e) {
			// The clicked item's Tag is the value passed to the command.
			ExecCommand(e.Item.Tag);
		}
		public override void Init() {
			// Items are added on Init rather than in the constructor, so a subclass's own fields
			// are set by the time FillItems runs.
			FillItems();
		}
		protected void UpdateBarItemValueFromReport() {
			// GetReportValue returns null by default, which unchecks every item; a non-null value
			// checks the matching items instead.
			object value = GetReportValue(DesignPanel.Report);
			if(value != null) {
				SetBarItemValue(value);
			} else {
				ResetBarItemValue();
			}
		}
		protected virtual object GetReportValue(XtraReport report) {
			return null;
		}
		protected SvgImage GetSubItemSvgImage(object value) {
			string prefix = SubItemImagePrefix;
			// value must not be null, because ToString is called on it.
			string valueName = value.ToString();
			return DesignerItemHelper.GetSubItemSvgImage(prefix, valueName);
		}
		protected void AddEnumValueGallerySubItem(Enum enumValue) {
			// The caption comes from the enum's display name, and the image comes from the prefix
			// plus the enum member's name.
			AddGallerySubItem(enumValue, DisplayTypeNameHelper.GetDisplayTypeName(enumValue));
		}
		protected void AddGallerySubItem(object value, string caption) {
			AddGallerySubItem(value, caption, GetSubItemSvgImage(value));
		}
		protected void AddGallerySubItem(object value, string caption, SvgImage svgImage) {
			GalleryItem galleryItem = new GalleryItem { Caption = caption, Tag = value};
			galleryItem.ImageOptions.SvgImage = svgImage;
			galleryItem.ImageOptions.SvgImageSize = ImageSize;
			AddGallerySubItem(galleryItem);
		}
		protected void AddGallerySubItem(GalleryItem item) {
			Gallery.Groups[0].Items.Add(item);
		}
		protected override void SetBarItemValue(object value) {
			// object.Equals compares boxed enum values by value, so an enum Tag matches an equal
			// enum value; several items are checked if they share a Tag.
			foreach(GalleryItem item in Gallery.Groups[0].Items)
				item.Checked = object.Equals(item.Tag, value);
		}
		protected override void ResetBarItemValue() {
			foreach(GalleryItem item in Gallery.Groups[0].Items)
				item.Checked = false;
		}
		protected BarItem GetItemByCommand(ReportCommand command) {
			// Scans every item of the manager in order and returns the first one that implements
			// ISupportReportCommand with the given command, or null when none matches.
			foreach(BarItem item in BarItem.Manager.Items)
				if(item is ISupportReportCommand && ((ISupportReportCommand)item).Command == command)
					return item;
			return null;
		}
		public override void Dispose() {
			// The null check makes a repeated Dispose a no-op for the drop-down, while
			// base.Dispose still runs on each call.
			if(galleryDropDown != null) {
				this.galleryDropDown.BeforePopup -= new CancelEventHandler(OnBeforePopup);
				this.galleryDropDown.GalleryItemClick -= new GalleryItemClickEventHandler(OnGalleryItemClick);
				this.galleryDropDown.Dispose();
				this.galleryDropDown = null;
			}
			base.Dispose();
		}
	}
}
