/*
 * Supplies a type descriptor context for one property of one instance, so type converters and
 * editors can reach the container, the target object and designer services. Every service lookup
 * goes straight to the provider given to the constructor.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace DevExpress.XtraReports.UserDesigner {
	internal class ExpressionBindingTypeDescriptorContext : ITypeDescriptorContext, IServiceProvider {
		readonly IServiceProvider serviceProvider;
		public ExpressionBindingTypeDescriptorContext(IContainer container, object instance, PropertyDescriptor propertyDescriptor, IServiceProvider serviceProvider) {
			Container = container;
			Instance = instance;
			PropertyDescriptor = propertyDescriptor;
			this.serviceProvider = serviceProvider;
		}
		public IContainer Container { get; }
		public object Instance { get; }
		public PropertyDescriptor PropertyDescriptor { get; }
		public object GetService(Type serviceType) {
			return serviceProvider.GetService(serviceType);
		}
		/// <summary>
		/// Change notifications are not supported here: a converter or editor that calls either
		/// notification method gets a NotSupportedException.
		/// </summary>
		public void OnComponentChanged() {
			throw new NotSupportedException();
		}
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public bool OnComponentChanging() {
			throw new NotSupportedException();
		}
	}
}
