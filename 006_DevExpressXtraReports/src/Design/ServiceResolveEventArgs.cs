/*
 * Event data naming the service type to resolve. The type is set once at construction and is
 * read-only afterwards.
 */
using System;

namespace DevExpress.XtraReports.Design {
    public class ServiceResolveEventArgs : EventArgs {
        public Type ServiceType { get; private set; }
        public ServiceResolveEventArgs(Type serviceType) {
            ServiceType = serviceType;
        }
    }
}
