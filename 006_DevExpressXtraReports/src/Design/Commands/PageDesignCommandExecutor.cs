/*
 * Handles report-wide page and design-surface commands by changing properties of the root report.
 * These commands toggle watermark and grid display and snapping flags, and set paper kind,
 * orientation, margins and page color, or edit the watermark. ModifiedPropertyName and
 * GetComponentsForExecCommand tell the inherited command machinery which property changes and on
 * which component. ModifyComponent then branches on the current cmdID to apply the change.
 * OnCommandStatus is a separate menu status handler that sets Supported, Enabled and Checked from
 * the report's current state.
 */
namespace DevExpress.XtraReports.Design.Commands {
	using System;
	using System.Windows.Forms;
	using DevExpress.XtraEditors;
	using System.Drawing.Printing;
	using System.ComponentModel.Design;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraPrinting.Drawing;
	using DevExpress.XtraPrinting.Native.WinControls;
	using DevExpress.XtraReports.UI;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;

	public class PageDesignCommandExecutor : ComponentCommandExecutor {
		public PageDesignCommandExecutor(IDesignerHost host) : base(host) { }
		/// <summary>
		/// Both snap commands map to "SnappingMode" because each toggles one flag of that single
		/// property. Any unrecognized command yields an empty name.
		/// </summary>
		protected override string ModifiedPropertyName {
			get {
				if(cmdID == UICommands.DrawWatermark) return "DrawWatermark";
				if(cmdID == UICommands.DrawGridLines) return "DrawGrid";
				if(cmdID == UICommands.SnapToGrid || cmdID == UICommands.SnapLines) return "SnappingMode";
				if(cmdID == PageCommands.PaperKind) return "PaperKind";
				if(cmdID == PageCommands.Orientation) return "Landscape";
				if(cmdID == PageCommands.Margins) return "Margins";
				if(cmdID == PageCommands.Color) return "PageColor";
				if(cmdID == PageCommands.Watermark) return "Watermark";
				return string.Empty;
			}
		}
		/// <summary>
		/// The selection is ignored, so every command targets only the root report.
		/// </summary>
		protected override ArrayList GetComponentsForExecCommand() {
			return new ArrayList { RootReport };
		}
		/// <summary>
		/// A component the lock service forbids changing is not modified.
		/// </summary>
		protected override bool AllowModifyComponent(IComponent component) {
			return LockService.GetInstance(designerHost).CanChangeComponent(component);
		}
		protected override void ModifyComponent(IComponent component) {
			// Snap commands XOR one flag so the other is kept; for example, SnapToGrid|SnapLines ^
			// SnapToGrid leaves SnapLines. Margins arrive at 100 units per inch and are rescaled
			// to the report Dpi, so a 100 margin becomes 254 at Dpi 254.
			if(cmdID == UICommands.DrawWatermark)
				RootReport.DrawWatermark = !RootReport.DrawWatermark;
			else if(cmdID == UICommands.DrawGridLines)
				RootReport.DrawGrid = !RootReport.DrawGrid;
			else if(cmdID == UICommands.SnapToGrid)
				RootReport.SnappingMode ^= SnappingMode.SnapToGrid;
			else if(cmdID == UICommands.SnapLines)
				RootReport.SnappingMode ^= SnappingMode.SnapLines;
			else if(cmdID == PageCommands.PaperKind) {
				// The current paper kind is passed to GetParameter alongside the request.
				RootReport.PaperKind = GetParameter(RootReport.PaperKind);
				// Only for a custom paper kind with a non-empty Size parameter is PageSize also
				// set. An empty size leaves PageSize unchanged.
				if(RootReport.PaperKind == PaperKind.Custom) {
					if(!GetParameter<System.Drawing.Size>().IsEmpty) {
						RootReport.PageSize = GetParameter<System.Drawing.Size>();
						return;
					}
				}
			} else if(cmdID == PageCommands.Orientation)
				RootReport.Landscape = (GetParameter<DevExpress.XtraPrinting.Native.PageOrientation>() == DevExpress.XtraPrinting.Native.PageOrientation.Landscape);
			else if(cmdID == PageCommands.Margins)
				RootReport.Margins = GraphicsUnitConverter.Convert(GetParameter<Margins>(), 100f, RootReport.Dpi);
			else if(cmdID == PageCommands.Color)
				RootReport.PageColor = GetParameter<Color>(RootReport.PageColor);
			else if(cmdID == PageCommands.Watermark)
				ModifyReportWatermark();
		}
		/// <summary>
		/// The editor is seeded with the report's page settings and current watermark. Its result
		/// is copied back only when the user confirms and the edited watermark differs.
		/// </summary>
		void ModifyReportWatermark() {
			using(WatermarkEditorForm form = new WatermarkEditorForm()) {
				form.LookAndFeel.ParentLookAndFeel = designerHost.GetLookAndFeel();
				RootReport.ApplyPageSettings(form.PageSettings);
				form.Assign(RootReport.Watermark);
				if(form.ShowDialog() == DialogResult.OK && !object.Equals(form.Watermark, RootReport.Watermark))
					RootReport.Watermark.CopyFrom(form.Watermark);
			}
		}
		/// <summary>
		/// Supported is always true. Commands other than the four toggles are simply enabled
		/// without a Checked state.
		/// </summary>
		public void OnCommandStatus(object sender, EventArgs e) {
			MenuCommand command = (MenuCommand)sender;
			command.Supported = true;
			if(command.CommandID == UICommands.DrawWatermark) OnStatusDrawWatermark(command);
			else if(command.CommandID == UICommands.DrawGridLines) OnStatusDrawGridLines(command);
			else if(command.CommandID == UICommands.SnapToGrid) OnStatusSnapCommand(command, SnappingMode.SnapToGrid);
			else if(command.CommandID == UICommands.SnapLines) OnStatusSnapCommand(command, SnappingMode.SnapLines);
			else command.Enabled = true;
		}

		void OnStatusDrawWatermark(MenuCommand cmd) {
			XRWatermark watermark = RootReport.Watermark;
			// Showing the watermark can only be toggled when a watermark exists with an image or
			// non-empty text.
			cmd.Enabled = watermark != null && (watermark.Image != null || !string.IsNullOrEmpty(watermark.Text));
			cmd.Checked = RootReport.DrawWatermark;
		}
		void OnStatusDrawGridLines(MenuCommand cmd) {
			cmd.Enabled = true;
			cmd.Checked = RootReport.DrawGrid;
		}
		void OnStatusSnapCommand(MenuCommand cmd, SnappingMode snappingFlag) {
			cmd.Enabled = true;
			// Checked is true when the given flag is set in SnappingMode, whatever the other flag
			// is.
			cmd.Checked = (RootReport.SnappingMode & snappingFlag) > 0;
		}
	}
}
