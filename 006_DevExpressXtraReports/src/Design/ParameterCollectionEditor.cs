/*
 * Collection editor for ParameterCollection that enables SelectPrimarySelection on construction
 * and replaces the base form with ParameterCollectionEditorForm, passing it the provider and
 * itself.
 */
using System;
using System.ComponentModel.Design;
using DevExpress.Utils.UI;
using DevExpress.XtraReports.Parameters;
namespace DevExpress.XtraReports.Design {
	public class ParameterCollectionEditor : CollectionEditor {
		public ParameterCollectionEditor()
			: base(typeof(ParameterCollection)) {
			this.SelectPrimarySelection = true;
		}
		protected override CollectionEditorFormBase CreateCollectionForm(IServiceProvider serviceProvider) {
			return new ParameterCollectionEditorForm(serviceProvider, this);
		}
	}
}
