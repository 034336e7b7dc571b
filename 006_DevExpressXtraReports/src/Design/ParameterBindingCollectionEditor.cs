/*
 * Collection editor whose parameterless constructor fixes the collection type to
 * ParameterBindingCollection and whose form is ParameterBindingCollectionEditorForm instead of the
 * base one.
 */
using System;
using System.ComponentModel.Design;
using DevExpress.Utils.UI;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design {
	public class ParameterBindingCollectionEditor : CollectionEditor {
		public ParameterBindingCollectionEditor() : base(typeof(ParameterBindingCollection)) { }
		protected override CollectionEditorFormBase CreateCollectionForm(IServiceProvider serviceProvider) {
			return new ParameterBindingCollectionEditorForm(serviceProvider, this);
		}
	}
}
