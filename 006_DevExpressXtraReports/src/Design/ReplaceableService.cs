/*
 * Wraps a designer host service of type TService: the subclass instance stands in for the original
 * under that type and keeps both the original and the host. The constructor rejects any subclass
 * that does not itself implement TService. Undoing the replacement swaps the original back only
 * while the host still returns this very instance, so a later replacement by other code is left
 * alone.
 */
using System;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
namespace DevExpress.XtraReports.Design {
	public abstract class ReplaceableService<TService> : IReplaceableService, IDisposable {
		readonly TService originalService;
		readonly IDesignerHost designerHost;
		bool isDisposed;
		protected TService OriginalService {
			get { return originalService; }
		}
		protected IDesignerHost DesignerHost {
			get { return designerHost; }
		}
		[SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Type.IsAssignableFrom(System.Type)", Justification = "It is used in Visual Studio only")]
		protected ReplaceableService(TService originalService, IDesignerHost designerHost) {
			if(!OriginalServiceType.IsAssignableFrom(GetType()))
				throw new ArgumentException("originalService");
			this.originalService = originalService;
			this.designerHost = designerHost;
		}
		~ReplaceableService() {
			Dispose(false);
		}
		public Type OriginalServiceType {
			get { return typeof(TService); }
		}
		void IReplaceableService.UndoReplace() {
			if(designerHost.GetService(OriginalServiceType) == (object)this) {
				designerHost.RemoveService(OriginalServiceType);
				designerHost.AddService(OriginalServiceType, originalService);
			}
		}
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		protected virtual void Dispose(bool disposing) {
			// Only an explicit Dispose restores the original, and only once; the finalizer passes
			// false and never touches the host.
			if(disposing && !isDisposed) {
				((IReplaceableService)this).UndoReplace();
				isDisposed = true;
			}
		}
	}
}
