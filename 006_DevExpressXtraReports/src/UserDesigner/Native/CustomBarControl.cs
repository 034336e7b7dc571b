/*
 * Hides a bar's ItemLinks property from type-descriptor queries. The provider takes a snapshot of
 * the bar's properties, minus ItemLinks, when it is constructed. Each descriptor it returns wraps
 * the base one but answers the parameterless GetProperties with that fixed snapshot.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraReports.Services;
using DevExpress.XtraReports.UserDesigner;

namespace DevExpress.XtraReports.UserDesigner.Native {
	class NonserializedBarProvider : TypeDescriptionProvider {
		PropertyDescriptorCollection properties;
		public NonserializedBarProvider(Bar bar) {
			PropertyDescriptorCollection collection = TypeDescriptor.GetProperties(bar);
			List<PropertyDescriptor> resultList = new List<PropertyDescriptor>();
			foreach(PropertyDescriptor pd in collection){
				if(pd.Name != "ItemLinks") {
					resultList.Add(pd);
				}
			}
			this.properties = new PropertyDescriptorCollection(resultList.ToArray());
		}
		public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance) {
			// The wrapped base descriptor still supplies attributes, events and other members;
			// only the property list is replaced.
			ICustomTypeDescriptor d = base.GetTypeDescriptor(objectType, instance);
			return new BarCustomDescriptor(d, properties);
		}
	}

	class BarCustomDescriptor : CustomTypeDescriptor {
		PropertyDescriptorCollection properties;
		public BarCustomDescriptor(ICustomTypeDescriptor customTypeDescriptor, PropertyDescriptorCollection properties) : base(customTypeDescriptor){
			this.properties = properties;
		}
		public override PropertyDescriptorCollection GetProperties(Attribute[] attributes) {
			// Only the parameterless overload returns the snapshot; a query filtered by attributes
			// throws instead.
			throw new Exception("Specified method is not supported.");
		}
		public override PropertyDescriptorCollection GetProperties() {
			return properties;
		}
	}
}
