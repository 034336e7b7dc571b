/*
 * Handles report commands; CanHandleCommand can also set the ref useNextHandler flag.
 */
namespace DevExpress.XtraReports.UserDesigner {
	public interface ICommandHandler {
		void HandleCommand(ReportCommand command, object[] args);
		bool CanHandleCommand(ReportCommand command, ref bool useNextHandler);
	}
}
