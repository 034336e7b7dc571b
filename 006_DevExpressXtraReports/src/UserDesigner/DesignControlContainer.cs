/*
 * A dock panel control container whose designer is named by a type string. Its child controls are
 * hidden from designer serialization, so generated code does not write them through this property.
 */
using System;
using DevExpress.XtraBars.Docking;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel.Design;
using DevExpress.Utils.Design;
using DevExpress.XtraEditors.Design;

namespace DevExpress.XtraReports.UserDesigner
{
	[ToolboxItem(false)]
	[Designer("DevExpress.XtraReports.Design.DesignControlContainerDesigner, DevExpress.XtraReports.v18.2.Design, Version=18.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(IDesigner))]
	public class DesignControlContainer : ControlContainer {
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ControlCollection Controls {
			get { return base.Controls; }
		}
	}
}
