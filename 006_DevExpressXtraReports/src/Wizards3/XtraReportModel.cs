/*
 * A deprecated alias of the report model that adds no state or behaviour.
 */
using System;
using System.ComponentModel;
using DevExpress.Design.Binding.DataSources;
using DevExpress.Utils;
using DevExpress.XtraReports.Wizards;
using DataAccessType = DevExpress.DataAccess.Wizard.Model.DataSourceType;

namespace DevExpress.XtraReports.Wizards3 {
	[Obsolete("Use the DevExpress.XtraReports.Wizards.XtraReportModel class from the DevExpress.XtraReports assembly instead.")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class XtraReportModel : Wizards.XtraReportModel {
		public XtraReportModel() { }
		/// <summary>
		/// A copy constructor that passes the source model to the base copy constructor.
		/// </summary>
		public XtraReportModel(XtraReportModel model) : base(model) { }
	}
}
