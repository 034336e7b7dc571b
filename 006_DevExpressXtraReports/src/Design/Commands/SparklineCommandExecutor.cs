/*
 * Handles sparkline commands that add a data source or change the view of selected XRSparkline
 * controls. The commands are enabled only when every selected component is an XRSparkline. Adding
 * a data source does not assign the property here; instead, the report-level AddNewDataSource
 * command is invoked with the sparkline as an argument, so the data source wizard binds its result
 * to the sparkline.
 */
namespace DevExpress.XtraReports.Design.Commands {
	using System;
	using System.ComponentModel.Design;
	using DevExpress.Sparkline;
	using DevExpress.Utils.Design;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraPrinting.Native;
	using DevExpress.XtraReports.UI;

	public class SparklineCommandExecutor : ControlCommandExecutor {
		public SparklineCommandExecutor(IDesignerHost designerHost) : base(designerHost) { }

		protected override string ModifiedPropertyName {
			get {
				if(cmdID == SparklineCommands.AddDataSource)
					return "DataSource";

				if(cmdID == SparklineCommands.View)
					return "View";

				return string.Empty;
			}
		}

		public void OnCommandStatus(object sender, EventArgs e) {
			MenuCommand cmd = (MenuCommand)sender;
			// No Checked state is set. An empty selection also passes TrueForAll.
			cmd.Supported = cmd.Enabled = GetSelectedComponents().TrueForAll(x => x is XRSparkline);
		}
		protected override void ModifyControl(XRControl xrControl) {
			XRSparkline sparkline = xrControl as XRSparkline;

			if(sparkline != null) {
				if(cmdID == SparklineCommands.AddDataSource) {
					AddDataSource(sparkline);
					return;
				}
				// The view is replaced by a new view object created for the requested
				// SparklineViewType.
				if(cmdID == SparklineCommands.View)
					sparkline.View = SparklineViewBase.CreateView(GetParameter<SparklineViewType>());
			}
		}
		/// <summary>
		/// The owner window and the sparkline are passed as the command's arguments.
		/// ReportCommandExecutor binds the wizard's data source and data member to this sparkline.
		/// </summary>
		void AddDataSource(XRSparkline sparkline) {
			var menuCommandService = designerHost.GetService<IMenuCommandService, IMenuCommandServiceEx>();
			menuCommandService.GlobalInvoke(ReportCommands.AddNewDataSource, new object[] { designerHost.GetOwnerWindow(), sparkline });
		}
	}
}
