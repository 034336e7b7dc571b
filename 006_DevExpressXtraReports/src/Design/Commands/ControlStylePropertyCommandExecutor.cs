/*
 * Records changes under the style property name that XRComponentDesigner.GetStylePropertyName
 * derives from ModifiedPropertyName, as a one-element list.
 */
using System.ComponentModel.Design;
namespace DevExpress.XtraReports.Design.Commands {
	public abstract class ControlStylePropertyCommandExecutor : ControlCommandExecutor {
		protected override string[] ActualModifiedPropertyNames { get { return new string[] { XRComponentDesigner.GetStylePropertyName(ModifiedPropertyName) }; } }
		public ControlStylePropertyCommandExecutor(IDesignerHost designerHost) : base(designerHost) { }
	}
}
