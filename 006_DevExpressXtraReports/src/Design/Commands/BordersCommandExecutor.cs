/*
 * Turns border commands into property changes on report controls. It toggles single sides, sets
 * all or none, and applies a color, width or dash style taken from the command parameter.
 * ModifiedPropertyName, ModifyControl and OnUpdateCommandCheck all switch on the same command ID,
 * so a new border command has to be handled in all three. Left and right commands are mirrored for
 * controls whose effective layout is right-to-left.
 */
using System.ComponentModel.Design;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design.Commands {
	public class BordersCommandExecutor : ControlCommandExecutor {
		protected override string ModifiedPropertyName {
			get {
				if(cmdID == BorderCommands.BorderColor) {
					return "BorderColor";
				}
				if(cmdID == BorderCommands.BorderWidth) {
					return "BorderWidth";
				}
				if(cmdID == BorderCommands.BorderDashStyle) {
					return "BorderDashStyle";
				}
				// The side toggles and the All and None commands all end here, because each of
				// them changes the Borders flags.
				return "Borders";
			}
		}
		protected override string TransactionDescription {
			get { return string.Format("Set property '{0}'", ModifiedPropertyName); }
		}
		public BordersCommandExecutor(IDesignerHost designerHost) : base(designerHost) { }
		protected override void ModifyControl(DevExpress.XtraReports.UI.XRControl xrcontrol) {
			if(cmdID == BorderCommands.BordersAll) {
				xrcontrol.Borders = BorderSide.All;
			} else if(cmdID == BorderCommands.BordersNone) {
				xrcontrol.Borders = BorderSide.None;
			} else if(cmdID == BorderCommands.BorderLeft) {
				// XOR toggles one flag on the effective borders. With Left|Top effective, the Left
				// command gives Top; with only Top, it gives Left|Top. In right-to-left layout the
				// Left command toggles the Right flag instead.
				BorderSide sideFlag = GetRightToLeft(xrcontrol) ? BorderSide.Right : BorderSide.Left;
				xrcontrol.Borders = xrcontrol.GetEffectiveBorders() ^ sideFlag;
			} else if(cmdID == BorderCommands.BorderTop) {
				xrcontrol.Borders = xrcontrol.GetEffectiveBorders() ^ BorderSide.Top;
			} else if(cmdID == BorderCommands.BorderRight) {
				BorderSide sideFlag = GetRightToLeft(xrcontrol) ? BorderSide.Left : BorderSide.Right;
				xrcontrol.Borders = xrcontrol.GetEffectiveBorders() ^ sideFlag;
			} else if(cmdID == BorderCommands.BorderBottom) {
				xrcontrol.Borders = xrcontrol.GetEffectiveBorders() ^ BorderSide.Bottom;
			} else if(cmdID == BorderCommands.BorderColor) {
				xrcontrol.BorderColor = GetParameter<System.Drawing.Color>();
			} else if(cmdID == BorderCommands.BorderWidth) {
				xrcontrol.BorderWidth = GetParameter<float>();
			} else if(cmdID == BorderCommands.BorderDashStyle) {
				xrcontrol.BorderDashStyle = GetParameter<BorderDashStyle>();
			}
		}
		public override bool OnUpdateCommandCheck(System.ComponentModel.IComponent component, CommandID cmdID) {
			XRControl xrControl = component as XRControl;
			if(xrControl != null) {
				BorderSide brickBorders = xrControl.GetEffectiveBorders();
				if(cmdID == BorderCommands.BordersAll) {
					// This is checked only on an exact match: Left|Top|Right leaves neither All
					// nor None checked.
					return (brickBorders == BorderSide.All);
				}
				if(cmdID == BorderCommands.BordersNone) {
					return (brickBorders == BorderSide.None);
				}
				if(cmdID == BorderCommands.BorderLeft) {
					BorderSide sideFlag = GetRightToLeft(xrControl) ? BorderSide.Right : BorderSide.Left;
					return (brickBorders & sideFlag) > 0;
				}
				if(cmdID == BorderCommands.BorderTop) {
					return (brickBorders & BorderSide.Top) > 0;
				}
				if(cmdID == BorderCommands.BorderRight) {
					BorderSide sideFlag = GetRightToLeft(xrControl) ? BorderSide.Left : BorderSide.Right;
					return (brickBorders & sideFlag) > 0;
				}
				if(cmdID == BorderCommands.BorderBottom) {
					return (brickBorders & BorderSide.Bottom) > 0;
				}
			}
			return false;
		}
		bool GetRightToLeft(DevExpress.XtraReports.UI.XRControl xrControl) {
			// Only controls that let RightToLeft affect their output are mirrored; all other
			// controls report false.
			if(xrControl.AffectBrickRightToLeft) {
				ControlHierarchicalSupplier supplier = new ControlHierarchicalSupplier(xrControl);
				ControlRightToLeftConsumer consumer = new ControlRightToLeftConsumer();
				supplier.Consumers.Add(consumer);
				supplier.Supply();
				return consumer.RightToLeft;
			}
			return false;
		}
	}
}
