/*
 * Creates scheduler resources by returning a new ResourceInstance on each call.
 */
namespace DevExpress.XtraScheduler.Internal {

	#region WinResourceFactory
	public class WinResourceFactory : IResourceFactory {
		#region IResourceFactory Members

		public Resource CreateResource() {
			return new Internal.Implementations.ResourceInstance();
		}
		#endregion
	}
	#endregion
}
