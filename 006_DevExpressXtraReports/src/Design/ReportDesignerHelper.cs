/*
 * Returns the name from a DefaultCollectionNameAttribute found on the component through
 * TypeDescriptor, falling back to "Controls" when there is none.
 */
using System.ComponentModel;
namespace DevExpress.XtraReports.Design {
	public static class ReportDesignerHelper {
		public static string GetDefaultCollectionName(object component) {
			DefaultCollectionNameAttribute attribute = TypeDescriptor.GetAttributes(component)[typeof(DefaultCollectionNameAttribute)] as DefaultCollectionNameAttribute;
			if(attribute != null)
				return attribute.Name;
			return "Controls";
		}
	}
}
