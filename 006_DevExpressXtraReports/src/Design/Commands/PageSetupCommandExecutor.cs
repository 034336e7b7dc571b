/*
 * Shows a page setup dialog filled from the root report's margins, orientation, page size and
 * paper kind. When the user confirms and something really differs, it writes the new values back
 * to the report inside one designer transaction, so they undo as a single step. Paper kind,
 * margins and orientation are applied by invoking global page commands through the extended menu
 * command service. A custom page size is assigned directly, wrapped in component change
 * notifications.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.Native;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.Utils.Design;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.Design.Commands {
	public class PageSetupCommandExecutor : CommandExecutorBase {
		public PageSetupCommandExecutor(IDesignerHost host) : base(host) { }
		public override void ExecCommand(CommandID cmdID) {
			ShowPageSetupDialog();
		}
		void ShowPageSetupDialog() {
			PageSetupEditorForm psEditor = new PageSetupEditorForm();
			// The dialog shows metric values only when the report unit is tenths of a millimeter;
			// every other unit gives the non-metric view.
			psEditor.IsMetric = RootReport.ReportUnit == ReportUnit.TenthsOfAMillimeter;
			psEditor.LookAndFeel.ParentLookAndFeel = designerHost.GetLookAndFeel();
			psEditor.Setup(new MarginsF(RootReport.Margins), new MarginsF(0f, 0f, 0f, 0f), RootReport.Landscape, PageSizeInfo.CreatePaperSizeCollection(false), RootReport.PageSize, RootReport.PaperKind);
			if(DialogRunner.ShowDialog(psEditor, designerHost.GetOwnerWindow()) == DialogResult.OK && AnyChanged(psEditor)) {
				IMenuCommandServiceEx commandService = designerHost.GetService<IMenuCommandService, IMenuCommandServiceEx>();
				DesignerTransaction tran = designerHost.CreateTransaction("Set PageSettings");
				try {
					// Paper kind is applied first, so the custom-size check below reads the
					// report's kind after that change.
					if(psEditor.PaperSize.Kind != RootReport.PaperKind)
						commandService.GlobalInvoke(PageCommands.PaperKind, new object[] { psEditor.PaperSize.Kind });
					if(RootReport.PaperKind == PaperKind.Custom) {
						if((psEditor.Landscape ? psEditor.PaperSize.Width : psEditor.PaperSize.Height) != RootReport.PageHeight ||
							(psEditor.Landscape ? psEditor.PaperSize.Height : psEditor.PaperSize.Width) != RootReport.PageWidth) {
							PropertyDescriptor prop = XRAccessor.GetPropertyDescriptor(RootReport, "PageSize");
							// The changing/changed pair around the direct assignment lets the
							// designer record the PageSize change inside the open transaction.
							changeServ.OnComponentChanging(RootReport, prop);
							// Size takes width then height, so landscape swaps the dialog's
							// values: paper 850 wide and 1100 high becomes a PageSize 1100 wide
							// and 850 high.
							RootReport.PageSize = psEditor.Landscape ?
								new Size(psEditor.PaperSize.Height, psEditor.PaperSize.Width) :
								new Size(psEditor.PaperSize.Width, psEditor.PaperSize.Height);
							changeServ.OnComponentChanged(RootReport, prop, null, null);
						}
					}
					if (psEditor.MarginsF.Margins != RootReport.Margins)
						commandService.GlobalInvoke(PageCommands.Margins, new object[] { psEditor.MarginsF.Margins });
					if(psEditor.Landscape != RootReport.Landscape)
						commandService.GlobalInvoke(PageCommands.Orientation, new object[] { psEditor.Landscape ? PageOrientation.Landscape : PageOrientation.Portrait });
				} catch {
					tran.Cancel();
				} finally {
					tran.Commit();
				}
			}
			// The form is disposed whether or not the dialog was confirmed.
			psEditor.Dispose();
		}
		/// <summary>
		/// True when any one of paper kind, size, margins or orientation differs. False on OK skips
		/// the transaction, so no empty undo step is recorded.
		/// </summary>
		bool AnyChanged(PageSetupEditorForm psEditor) {
			return psEditor.PaperSize.Kind != RootReport.PaperKind ||
				psEditor.PaperSize.Height != RootReport.PageHeight ||
				psEditor.PaperSize.Width != RootReport.PageWidth ||
				psEditor.MarginsF.Margins != RootReport.Margins ||
				psEditor.Landscape != RootReport.Landscape;
		}
	}
}
