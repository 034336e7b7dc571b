/*
 * Resolves a service from a provider and returns the given fallback when the provider is null.
 */
using System;

namespace DevExpress.XtraReports.Design {
	public static class ServiceHelper {
		public static object GetServiceInstance(IServiceProvider serviceProvider, Type serviceType, object nullService) {
			if (serviceProvider == null) {
				return nullService;
			}
			object service = serviceProvider.GetService(serviceType);
			// A service that is missing or of the wrong type also yields the fallback.
			if (service == null || !serviceType.IsInstanceOfType(service)) {
				return nullService;
			}
			return service;
		}
	}
}
