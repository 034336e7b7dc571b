/*
 * Hides a data set's Tables, Relations and Namespace properties from both browsing and designer
 * serialization. It also provides the shared helper that rewraps a property descriptor with extra
 * attributes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.UserDesigner.Native {
	public class DataSetDesigner : ComponentDesigner {
		protected override void PreFilterProperties(IDictionary properties) {
			base.PreFilterProperties(properties);

			// Hidden visibility stops the serializer from writing these properties;
			// BrowsableAttribute.No alone would only hide them from the grid.
			Attribute[] attributes = new Attribute[] { BrowsableAttribute.No, DesignerSerializationVisibilityAttribute.Hidden };
			AddAttributes(properties, "Tables", attributes);
			AddAttributes(properties, "Relations", attributes);
			AddAttributes(properties, "Namespace", attributes);
		}
		internal static void AddAttributes(IDictionary properties, string propertyName, Attribute[] attributes) {
			// A name that is absent yields null and the dictionary is left unchanged, so no entry
			// is added; an entry of another type makes the cast throw.
			PropertyDescriptor pd = (PropertyDescriptor)properties[propertyName];
			if(pd != null) {
				// CreateProperty builds a new descriptor from the old one plus the given
				// attributes, and it replaces the entry so later filtering sees the wrapped
				// descriptor.
				properties[propertyName] = TypeDescriptor.CreateProperty(pd.ComponentType, pd, attributes);
			}
		}
	}
}
