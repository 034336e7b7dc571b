/*
 * Runs the layout-only wizard over a data source that already exists, so the client is built
 * without connection, parameter or schema services. InitializeReportModel adds the data source to
 * the base initialization in one of two ways, depending on whether the master-detail wizard is
 * enabled. In the non-master-detail case, CreateDataSchema builds a schema with no rows from the
 * properties the data source displays.
 */
using System;
using System.ComponentModel;
using DevExpress.DataAccess;
using DevExpress.DataAccess.Native.Data;
using DevExpress.DataAccess.Native.RunQueryDialog;
using DevExpress.DataAccess.Sql;
using DevExpress.Data.Browsing;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Native.Data;
using DevExpress.XtraReports.UI;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.XtraReports.Wizards.Native;
using DevExpress.Xpo.DB;
using LibraryDataView = DevExpress.DataAccess.Native.Data.DataView;

namespace DevExpress.XtraReports.Wizards.Native {
	public class XtraReportModelUIWithDataSource<TWizardModel> : XtraReportModelUIBase<TWizardModel> where TWizardModel : XtraReportModel, new() {
		private object dataSource;
		private string dataMember;
		public XtraReportModelUIWithDataSource(System.IServiceProvider serviceProvider, object dataSource, XtraReport report) 
			: base(serviceProvider, report) {
			this.dataSource = dataSource;
			// Reads report.DataMember directly, so this constructor needs a non-null report,
			// unlike the base.
			this.dataMember = report.DataMember;
		}
		protected override DataSourceWizardRunnerBase<TWizardModel> CreateRunner(DataAccess.Wizard.IWizardRunnerContext wizardRunnerContext) {
			return new LayoutWizardRunner<TWizardModel>(wizardRunnerContext);
		}
		protected override XtraReportWizardClient<TWizardModel> CreateClient() {
			return new XtraReportWizardClient<TWizardModel>(null, null, null, null, null, null);
		}
		protected override void InitializeReportModel(TWizardModel model) {
			base.InitializeReportModel(model);
			// With the master-detail wizard on, a SqlDataSource gives its ResultSet as the schema
			// and sets the type to Sql, and any other object is passed on as the real data source;
			// with it off, a flat schema is built.
			if (ReportWizardSettings.UseMasterDetailReportWizard) {
				if (dataSource is SqlDataSource) {
					model.DataSchema = ((SqlDataSource)dataSource).ResultSet;
					model.DataSourceType = DataSourceType.Sql;
				} else {
					model.RealDataSource = dataSource;
				}
			} else {
				model.DataSchema = CreateDataSchema(dataSource, dataMember);
			}
			// Set in every branch, so the wizard knows which member of the data source the report
			// uses.
			model.RealDataMember = dataMember;
		}
		static object CreateDataSchema(object dataSource, string dataMember) {
			// A null data source gives a null schema rather than an empty view.
			if(dataSource == null) {
				return null;
			}
			using (var context = new XRDataContext(null, true)) {
				IListSource listSource = dataSource as IListSource;
				// A list source that holds a list collection and has no data member, such as a
				// System.Data.DataSet with an empty member, yields no columns, and an empty view
				// is returned.
				var properties = (listSource != null && listSource.ContainsListCollection && string.IsNullOrEmpty(dataMember)) ? null
					: new DataContextUtils(context).GetDisplayedProperties(dataSource, dataMember);
				// The view has zero rows; only its column descriptors describe the schema.
				var dataView = new LibraryDataView(new SelectStatementResultRow[0]);
				if (properties != null) {
					foreach (var property in properties) {
						dataView.ColumnDescriptors.Add(property);
					}
				}
				return dataView;
			}
		}
	}
}
