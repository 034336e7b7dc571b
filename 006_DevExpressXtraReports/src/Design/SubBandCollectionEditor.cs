/*
 * Collection editor for sub-bands that replaces the base form with SubBandCollectionEditorForm,
 * passing it the provider and the editor itself.
 */
using System;
using DevExpress.Utils.UI;
namespace DevExpress.XtraReports.Design {
	public class SubBandCollectionEditor: CollectionEditor {
		public SubBandCollectionEditor(System.Type type) : base(type) { }
		protected override CollectionEditorFormBase CreateCollectionForm(IServiceProvider serviceProvider) {
			return new SubBandCollectionEditorForm(serviceProvider, this);
		}
	}
}
