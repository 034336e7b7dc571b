/*
 * Supplies the ribbon edit item that picks a border dash style. On Init it fills an image combo
 * box with one entry per BorderDashStyle value, each previewed by an SVG rendered at a scaled
 * size. The chosen value is sent to the report command through the base edit-item logic. The combo
 * box is brought back in line with the selection when a design panel activates, or when an
 * XRControl's border dash style property changes. The image collection it creates is owned here
 * and released in Dispose.
 */
namespace DevExpress.XtraReports.UserDesigner.Native {
	using System;
	using System.Drawing;
	using DevExpress.Utils;
	using DevExpress.Utils.Svg;
	using DevExpress.Utils.Controls;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraReports.UI;
	using DevExpress.XtraReports.Design;
	using DevExpress.XtraReports.Native;
	internal class BorderDashStyleItemLogic : EditItemLogic {
		private ImageCollection imageCollection;
		private RepositoryItemImageComboBox ImageComboBox {
			get { return (RepositoryItemImageComboBox)BarEditItem.Edit; }
		}
		/// <summary>
		/// Finds the SVG for this dash style by the enum value's name, then renders it with the
		/// combo box's look-and-feel so the preview follows the current skin.
		/// </summary>
		private Image BitmapFromSvg(BorderDashStyle dashStyle, Size imageSize) {
			SvgImage svgImage = DesignerItemHelper.GetSubItemSvgImage("BorderDashStyle", dashStyle.ToString());
			return ImageHelper.CreateImageFromSvgImage(svgImage, imageSize, ImageComboBox.LookAndFeel);
		}
		public BorderDashStyleItemLogic(CommandBarEditItem barEditItem)
			: base(barEditItem) {
		}
		public override void Init() {
			BarEditItem.AutoFillWidthInMenu = DefaultBoolean.True;
			// Base preview size is 64x16 before scaling; the collection and every rendered image
			// use the same scaled size, so images fit their slots.
			Size imageSize = ScaleUtils.ScaleValue(new Size(64, 16), false);
			imageCollection = new ImageCollection() { ImageSize = imageSize };
			foreach(BorderDashStyle borderDashStyle in EnumExtensions.GetValues(typeof(BorderDashStyle))) {
				// The image index is read before the image is added, so item N points at image N;
				// swapping the two following lines would shift every preview by one.
				ImageComboBoxItem item = new ImageComboBoxItem("", borderDashStyle, imageCollection.Images.Count);
				ImageComboBox.Items.Add(item);
				imageCollection.AddImage(BitmapFromSvg(borderDashStyle, imageSize));
			}
			ImageComboBox.SmallImages = imageCollection;
		}
		#region CommandBarItemLogicBase Overrides
		protected internal override void ClearEditor() {
			ResetBarItemValue();
		}
		protected override void OnDesignPanelActivated(object sender, EventArgs e) {
			base.OnDesignPanelActivated(sender, e);
			UpdateBarItemValueFromSelectedComponents();
		}
		/// <summary>
		/// Reports the style the control actually uses (GetEffectiveBorderDashStyle) rather than
		/// only its own setting; any non-XRControl component gives null.
		/// </summary>
		protected override object GetValueFromComponent(object component) {
			XRControl control = component as XRControl;
			if(control != null)
				return control.GetEffectiveBorderDashStyle();
			return null;
		}
		/// <summary>
		/// A null property name means refresh for any change; otherwise only the name that
		/// XRComponentDesigner.GetStylePropertyName returns for BorderDashStyle triggers a refresh.
		/// </summary>
		protected override bool RefreshOnComponentChanged(object component, string propertyName) {
			return (component is XRControl) && (propertyName == null || propertyName == XRComponentDesigner.GetStylePropertyName("BorderDashStyle"));
		}
		#endregion
		public override void Dispose() {
			if(imageCollection != null) {
				imageCollection.Dispose();
				imageCollection = null;
			}
			base.Dispose();
		}
	}
}
