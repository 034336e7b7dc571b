/*
 * Draws placeholder text inside container controls that hold nothing yet. AdornControl lets the
 * base behaviour draw first. Then, when the control's brick has no child bricks, it writes the
 * Text string centred in the brick's client area minus its padding. Text is a virtual localized
 * string, so the printable component container subclass only swaps the message and reuses the
 * drawing.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.Filtering;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UserDesigner;
using System.Design.Editors;
using DevExpress.Data.Browsing.Design;
using DevExpress.Utils.Commons;
using DevExpress.Utils.Localization;
using DevExpress.XtraReports.Serialization.Kernel;
using DevExpress.XtraTreeList;
using DevExpress.XtraReports.Analysis;
using DevExpress.Data.Browsing;
using DevExpress.XtraReports.Serialization;
using DevExpress.DataAccess.Designer;
using DevExpress.Data.DesignSerialization;
using DevExpress.XtraReports.Commands;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Design.Adapters;
using DevExpress.XtraReports.Native.Editors;
using DevExpress.XtraReports.Design.Tools;
using DevExpress.LookAndFeel;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.Localization;
using DevExpress.XtraReports.Native.UserDesigner;
using DevExpress.Skins;
using DevExpress.XtraReports.Design.DragServices;
using DevExpress.XtraReports.Wizards3.Design;
using DevExpress.Utils.Diagnostics;
using System.ComponentModel.Design.Serialization.Formatters;
using DevExpress.XtraReports.Localization;

namespace DevExpress.XtraReports.Design.Behaviours {
	class PanelDesignerBehaviour : DesignerBehaviour {
		protected virtual string Text {
			get { return ReportStringId.UD_AutoPlaceholderText.GetString(); }
		}
		public PanelDesignerBehaviour(System.IServiceProvider servProvider) : base(servProvider) { }
		public override void AdornControl(ControlDrawEventArgs e) {
			base.AdornControl(e);
			VisualBrick brick = e.Brick;
			// The placeholder appears only while the brick has no child bricks; once any child
			// brick exists, nothing extra is drawn.
			if(brick.Bricks.Count == 0) {
				RectangleF bounds = brick.GetClientRectangle(e.Bounds);
				RectangleF rectF = brick.Padding.Deflate(bounds);
				// A string format is created for each paint and disposed by the using block right
				// after the text is drawn.
				using(BrickStringFormat strFormat = BrickStringFormat.Create(TextAlignment.MiddleCenter, true)) {
					e.Graph.DrawString(Text, BrickStyle.DefaultFont, XRControl.GetBrush(Color.Black), rectF, strFormat.Value);
				}
			}
		}
	}
	/// <summary>
	/// Same drawing as the panel behaviour, with its own localized placeholder message.
	/// </summary>
	class PrintableComponentContainerBehaviour : PanelDesignerBehaviour {
		protected override string Text {
			get { return ReportStringId.UD_PrintableComponentContainerText.GetString(); }
		}
		public PrintableComponentContainerBehaviour(System.IServiceProvider servProvider) : base(servProvider) { }
	}
}
