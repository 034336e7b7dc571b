/*
 * Sets how a picture box may be moved and resized in the designer and which smart-tag panels it
 * shows. Resizing depends on the Sizing mode. The report explorer image is drawn when no image is
 * set or when the control is bound.
 */
namespace DevExpress.XtraReports.Design {
	using System.Drawing;
	using DevExpress.XtraReports.UI;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Windows.Forms;
	using System.Drawing.Design;
	using System.Windows.Forms.Design;
	using DevExpress.XtraReports;
	using DevExpress.XtraReports.UI.PivotGrid.Native;
	using DevExpress.XtraReports.UI.PivotGrid.Design;
	using DevExpress.XtraReports.Native.Data;
	using DevExpress.XtraReports.ReportDesigner.Native;
	using DevExpress.XtraReports.Native;
	using DevExpress.XtraReports.Design.SnapLines;
	
	public class XRPictureBoxDesigner : XRControlDesigner {
		protected XRPictureBox PictureBox { get { return (XRPictureBox)Component; } }

		/// <summary>
		/// AutoSize yields Moveable only, so the control shows no resize handles. Any other Sizing
		/// value adds all four sizable edges.
		/// </summary>
		protected override SelectionRules GetSelectionRulesCore() {
			// With no component, the base rules apply unchanged.
			if(PictureBox == null)
				return base.GetSelectionRulesCore();
			return PictureBox.Sizing != DevExpress.XtraPrinting.ImageSizeMode.AutoSize
				? SelectionRules.Moveable | SelectionRules.TopSizeable | SelectionRules.BottomSizeable | SelectionRules.LeftSizeable | SelectionRules.RightSizeable
				: SelectionRules.Moveable;
		}
		protected override void RegisterActionLists(DesignerActionListCollection list) {
			// Panels are added in this order: image source, image URL, sizing and alignment, then
			// formatting.
			list.Add(new XRPictureBoxImageSourceDesignerActionList(this));
			list.Add(new XRPictureBoxImageUrlDesignerActionList(this));
			list.Add(new XRPictureBoxSizingAlignmentDesignerActionList(this));
			list.Add(new XRFormattingControlDesignerActionList(this));
		}
		protected override bool ShouldDrawReportExplorerImage {
			// True when there is no image or when IsBound reports the control as bound.
			get { return PictureBox.Image == null || PictureBox.IsBound(); }
		}
	}
}
