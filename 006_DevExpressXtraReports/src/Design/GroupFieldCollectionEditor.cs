/*
 * Edits group field collections in a custom collection form. Each item is labelled with its field
 * name after the base name, for example "base name - CategoryID"; items without a field name keep
 * the base name.
 */
using DevExpress.Utils.UI;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI;
using System;
namespace DevExpress.XtraReports.Design {
	public class GroupFieldCollectionEditor : CollectionEditor {
		public GroupFieldCollectionEditor(Type type) : base(type) {
		}
		protected override CollectionEditorFormBase CreateCollectionForm(IServiceProvider serviceProvider) {
			return new GroupFieldCollectionEditorForm(serviceProvider, this);
		}
		protected override string GetItemName(object item, int index) {
			string text = base.GetItemName(item, index);
			GroupField field = item as GroupField;
			if(field != null && !string.IsNullOrEmpty(field.FieldName))
				return string.Format("{0} - {1}", text, field.FieldName);
			return text;
		}
	}
}
