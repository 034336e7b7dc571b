/*
 * A deprecated data source wizard runner for the report model that always starts at the data
 * source type page.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard.Presenters;
using DevExpress.LookAndFeel;
using DevExpress.XtraReports.Wizards;

namespace DevExpress.XtraReports.Wizards3 {
	[Obsolete("Use the DevExpress.XtraReports.Wizards.XtraReportDataSourceWizardRunner class instead.")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class XtraReportDataSourceWizardRunner : DataSourceWizardRunner<Wizards.XtraReportModel> {
		/// <summary>
		/// The start page is fixed, and the caller supplies only the look-and-feel and owner.
		/// </summary>
		public XtraReportDataSourceWizardRunner(UserLookAndFeel lookAndFeel, IWin32Window owner)
			: base(typeof(ChooseDataSourceTypePage<Wizards.XtraReportModel>), lookAndFeel, owner) {
		}
	}
}
