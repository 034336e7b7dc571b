/*
 * Table cell variant of the label layout action list; it omits the AutoWidth item and gives Grow
 * and Shrink the cell-specific CellCanGrowCanShrinkConverter, keeping all other behaviour from
 * XRLabelDesignerActionList3.
 */
#region Using directives

using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel.Design;

using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraPrinting.Preview;
using DevExpress.Services;
using System.Drawing.Design;

using DevExpress.XtraReports.Design.SmartTags;

using DevExpress.XtraReports.Design.Templates;
using DevExpress.XtraReports.Design.Templates.DetailedGetStarted;
using DevExpress.XtraReports.Design.Templates.BlankGetStarted;
using DevExpress.Data.Filtering;
using DevExpress.XtraReports.UI.PivotGrid;
using DevExpress.XtraReports.Expressions.Native;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Design;
using DevExpress.XtraReports.Design.Commands.UI;
using DevExpress.Data.Browsing.Design;
using DevExpress.XtraReports.Design.CommandBarContainers;
using DevExpress.XtraReports.Native.Data;

using DevExpress.XtraReports.Internal;
using DevExpress.XtraPrinting.InternalAccess;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design.Templates.Range;
using DevExpress.XtraReports.Design.Templates.Tabular;
using DevExpress.Data.Browsing;
using DevExpress.XtraReports.Native;
#endregion

namespace DevExpress.XtraReports.Design {
	public class XRTableCellDesignerActionList : XRLabelDesignerActionList3 {
		/// <summary>
		/// With this false, FillActionItemCollection adds the Grow, Shrink, Multiline and WordWrap
		/// items but no AutoWidth item.
		/// </summary>
		protected override bool ShouldAddAutoWidthProperty { get { return false; } }
		[TypeConverter(typeof(CellCanGrowCanShrinkConverter))]
		public override bool Grow {
			get { return base.Grow; }
			set { base.Grow = value; }
		}
		[TypeConverter(typeof(CellCanGrowCanShrinkConverter))]
		public override bool Shrink {
			get { return base.Shrink; }
			set { base.Shrink = value; }
		}
		public XRTableCellDesignerActionList(XRTextControlDesigner designer)
			: base(designer) {
		}
	}
}
