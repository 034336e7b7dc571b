/*
 * Tells designer code that it is running in the end-user designer: IsEndUserDesigner is always
 * true and is implemented explicitly, so it can only be read through IEnvironmentService.
 */
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraReports.UserDesigner.Native {
	#region EnvironmentService
	public class EnvironmentService : IEnvironmentService {
		#region IEnvironmentService Members
		bool IEnvironmentService.IsEndUserDesigner { get { return true; } }
		#endregion
	}
	#endregion
}
