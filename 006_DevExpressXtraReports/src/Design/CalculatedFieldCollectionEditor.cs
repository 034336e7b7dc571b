/*
 * Collection editor that replaces the base form with a dedicated calculated-field form and turns
 * on SelectPrimarySelection when it is constructed.
 */
using System;
using DevExpress.Utils.UI;
namespace DevExpress.XtraReports.Design {
	public class CalculatedFieldCollectionEditor: CollectionEditor {
		public CalculatedFieldCollectionEditor(System.Type type)
			: base(type) {
			SelectPrimarySelection = true;
		}
		protected override CollectionEditorFormBase CreateCollectionForm(IServiceProvider serviceProvider) {
			return new CalculatedFieldCollectionEditorForm(serviceProvider, this);
		}
	}
}
