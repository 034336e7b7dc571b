/*
 * Applies shape commands, toggling Stretch or changing the shape type, to selected XRShape
 * controls. OnCommandStatus enables the commands only when every selected component is an XRShape.
 * ModifyControl ignores controls that are not shapes.
 */
namespace DevExpress.XtraReports.Design.Commands {
	using System;
	using System.ComponentModel.Design;
	using DevExpress.XtraReports.UI;
	using DevExpress.XtraPrinting.Shape.Native;
	public class ShapeCommandExecutor : ControlCommandExecutor {
		public ShapeCommandExecutor(IDesignerHost designerHost) : base(designerHost) { }

		protected override string ModifiedPropertyName {
			get {
				if(cmdID == ShapeCommands.Stretch)
					return "Stretch";

				if(cmdID == ShapeCommands.Type)
					return "Shape";

				return string.Empty;
			}
		}

		public void OnCommandStatus(object sender, EventArgs e) {
			MenuCommand cmd = (MenuCommand)sender;
			// TrueForAll returns true for an empty list, so with nothing selected the commands are
			// still supported and enabled.
			cmd.Supported = cmd.Enabled = GetSelectedComponents().TrueForAll(x => x is XRShape);

			// The Stretch command shows as checked only when every selected shape stretches.
			if(cmd.Supported && cmd.CommandID == ShapeCommands.Stretch)
				cmd.Checked = GetSelectedComponents().TrueForAll(
					x => ((XRShape)x).Stretch);
		}
		protected override void ModifyControl(XRControl xrControl) {
			XRShape shape = xrControl as XRShape;

			if(shape != null) {
				if(cmdID == ShapeCommands.Stretch) {
					shape.Stretch = !shape.Stretch;
					return;
				}
				// The new shape is built from the ShapeId parameter and assigned through the
				// shape's designer, not set on the control directly.
				if(cmdID == ShapeCommands.Type) {
					XRShapeDesigner shapeDesigner = (XRShapeDesigner)designerHost.GetDesigner(shape);
					RotatedShape rotatedShape = ShapeFactory.Create(GetParameter<ShapeId>());
					shapeDesigner.RotatedShape = rotatedShape;
				}
			}
		}
	}
}
