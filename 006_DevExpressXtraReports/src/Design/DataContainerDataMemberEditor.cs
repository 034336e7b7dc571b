/*
 * Gives the data member list the effective data source of an edited IDataContainer, and null for
 * any other instance.
 */
using System;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraReports.Design {
	public class DataContainerDataMemberEditor : DataMemberListEditor {
		protected override object GetDataSource(object instance, IServiceProvider provider) {
			if(instance is IDataContainer)
				return ((IDataContainer)instance).GetEffectiveDataSource();
			return null;
		}
	}
}
