/*
 * Feeds the field-name picker from the edited object itself, which must be an IDataContainer,
 * using its effective data source and its own data member.
 */
using System;
using DevExpress.Data;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraReports.Design {
	public class DataContainerFieldNameEditor : FieldNameEditorBase {
		protected override Pair<object, string> GetDataInfo(IServiceProvider provider, System.ComponentModel.ITypeDescriptorContext context) {
			IDataContainer dataContainer = (IDataContainer)context.Instance;
			return new Pair<object, string>() { First = dataContainer.GetEffectiveDataSource(), Second = dataContainer.DataMember };
		}
	}
}
