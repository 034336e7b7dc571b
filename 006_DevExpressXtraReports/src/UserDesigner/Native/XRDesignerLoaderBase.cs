/*
 * Puts a report and its components into a designer host and supplies the services around that
 * load. XRDesignerLoader needs a fixed order of calls: BeginLoad stores the host and sets Loading,
 * LoadReport adds the root report and then every component found on it or on a source report, and
 * EndLoad clears Loading and tells the host that loading is over. Component discovery and naming
 * go through ComponentLoadHelper. XRServiceContainer wraps a ServiceContainer, silently skips any
 * service type it can already resolve, and on Dispose takes out and disposes the selection UI
 * service.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.Native;
using System;
using System.ComponentModel;

namespace DevExpress.XtraReports.UserDesigner.Native {
	public abstract class XRDesignerLoaderBase : DesignerLoader {
		ComponentLoadHelper componentLoader = new ComponentLoadHelper();
		protected static string GetRootComponentName(IComponent component, IDesignerHost host) {
			return ComponentLoadHelper.GetRootComponentName(component, host);
		}
		protected static string GetComponentName(IComponent component, string name, IDesignerHost host) {
			return ComponentLoadHelper.GetComponentName(component, name, host);
		}
		/// <summary>
		/// Each call makes a new ComponentLoadHelper and returns its map from component to the name
		/// found for it.
		/// </summary>
		protected Dictionary<IComponent, string> GetComponentsFromFields(XtraReport rep) {
			return new ComponentLoadHelper().GetComponentsFromFields(rep);
		}
		protected Dictionary<IComponent, string> GetComponentsFromReport(XtraReport rep) {
			return new ComponentLoadHelper().GetComponentsFromReport(rep);
		}
	}
	public class XRDesignerLoader : XRDesignerLoaderBase {
		bool fLoading;
		IDesignerLoaderHost designerHost;
		public XRDesignerLoader() {
		}
		public override bool Loading {
			get { return fLoading; }
		}
		public IDesignerLoaderHost DesignerLoaderHost {
			get {
				return designerHost;
			}
		}
		public override void Dispose() {
		}
		/// <summary>
		/// Only records the host and the loading flag; LoadReport and EndLoad use designerHost, so
		/// this call has to come first.
		/// </summary>
		public override void BeginLoad(IDesignerLoaderHost host) {
			fLoading = true;
			designerHost = host;
		}
		/// <summary>
		/// The root report is added before its components, under the name from
		/// GetRootComponentName.
		/// </summary>
		public void LoadReport(XtraReport report, XtraReport source) {
			designerHost.Container.Add(report, GetRootComponentName(report, designerHost));
#pragma warning disable 253
			// True when the report's runtime type differs from the type FindBaseRootType returns
			// for it; only then are the design-time properties stored in that type's resources
			// applied.
			bool IsReportHasParent = report.GetType() != XtraReport.FindBaseRootType(report, true);
#pragma warning restore 253
			// Stays null when the report has no parent type, and the loop below passes it on only
			// when IsReportHasParent is true.
			System.Resources.ResourceSet resources = null;
			if(IsReportHasParent) {
				System.Resources.ResourceManager resManager = new System.Resources.ResourceManager(report.GetType());
				resources = ResLoaderBase.GetResourceSet(resManager);
				ResLoader.LoadDesignTimeProperties(report, designerHost, resources);
			}
			// With a source report, components are taken from its fields; without one, from the
			// report being loaded.
			Dictionary<IComponent, string> dict = source != null ? GetComponentsFromFields(source) : GetComponentsFromReport(report);
			foreach(IComponent component in dict.Keys) {
				// The name found for the component goes through GetComponentName with the host
				// before the component is added under it.
				string name = GetComponentName(component, dict[component], designerHost);
				designerHost.Container.Add(component, name);
				if (component is XRControl && IsReportHasParent)
					ResLoader.LoadDesignTimeProperties((XRControl)component, designerHost, resources);
			}
		}
		/// <summary>
		/// Clears the flag before calling the host, so Loading is already false while the host
		/// finishes the load.
		/// </summary>
		public virtual void EndLoad() {
			fLoading = false;
			designerHost.EndLoad("DesignerLoader", false, null);
		}
		public override void Flush() {
			base.Flush();
		}
	}
	public class XRServiceContainer : IServiceContainer, IServiceProvider, IDisposable {
		IServiceContainer serviceContainer;
		public XRServiceContainer() {
			serviceContainer = new ServiceContainer();
		}
		public XRServiceContainer(IServiceProvider provider) {
			serviceContainer = new ServiceContainer(provider);
		}
		public XRServiceContainer(IServiceContainer parent) {
			serviceContainer = new ServiceContainer(parent);
		}
		#region IServiceContainer Members

		/// <summary>
		/// Adds only when GetService returns null for the type. GetService also asks the parent
		/// provider and runs a registered creator callback, so a type the parent offers is never
		/// registered here, and a second add of the same type is ignored where ServiceContainer
		/// would throw ArgumentException.
		/// </summary>
		public void AddService(Type serviceType, object serviceInstance) {
			if(IsServiceMissing(serviceType))
				serviceContainer.AddService(serviceType, serviceInstance);
		}
		public void AddService<T>(T serviceInstance) {
			if(IsServiceMissing(typeof(T)))
				serviceContainer.AddService<T>(serviceInstance);
		}

		public void AddService(Type serviceType, object serviceInstance, bool promote) {
			if(IsServiceMissing(serviceType))
				serviceContainer.AddService(serviceType, serviceInstance, promote);
		}

		public void AddService(Type serviceType, ServiceCreatorCallback callback) {
			if(IsServiceMissing(serviceType))
				serviceContainer.AddService(serviceType, callback);
		}

		public void AddService(Type serviceType, ServiceCreatorCallback callback, bool promote) {
			if(IsServiceMissing(serviceType))
				serviceContainer.AddService(serviceType, callback, promote);
		}

		/// <summary>
		/// Removal has no check and goes straight to the inner container.
		/// </summary>
		public void RemoveService(Type serviceType) {
			serviceContainer.RemoveService(serviceType);
		}

		public void RemoveService(Type serviceType, bool promote) {
			serviceContainer.RemoveService(serviceType, promote);
		}

		#endregion

		public object GetService(Type serviceType) {
			return serviceContainer.GetService(serviceType);
		}
		private bool IsServiceMissing(Type serviceType) {
			return serviceContainer.GetService(serviceType) == null;
		}
		/// <summary>
		/// The selection UI service type is looked up by name in the assembly that holds
		/// ComponentTray, because that interface is not public. The service is removed before it is
		/// disposed, so the container stops returning it. Nothing happens when the type or the
		/// service cannot be found, or when the service is not IDisposable.
		/// </summary>
		public void Dispose() {
			Type selectionUIServiceType = typeof(System.Windows.Forms.Design.ComponentTray).Assembly.GetType("System.Windows.Forms.Design.ISelectionUIService");
			if(serviceContainer != null && selectionUIServiceType != null) {
				IDisposable selectionUIService = serviceContainer.GetService(selectionUIServiceType) as IDisposable;
				if(selectionUIService != null) {
					serviceContainer.RemoveService(selectionUIServiceType);
					selectionUIService.Dispose();
				}
			}
		}
	}
}
