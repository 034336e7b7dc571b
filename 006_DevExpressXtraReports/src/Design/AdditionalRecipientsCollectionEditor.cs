/*
 * Collection editor for additional recipients that keeps the base collection form and only sets
 * its caption and a client area of 650 by 386 pixels.
 */
using System;
using DevExpress.Utils.UI;
namespace DevExpress.XtraReports.Design {
	public class AdditionalRecipientsCollectionEditor: CollectionEditor {
		public AdditionalRecipientsCollectionEditor(System.Type type) : base(type) { }
		protected override CollectionEditorFormBase CreateCollectionForm(IServiceProvider serviceProvider) {
			CollectionEditorFormBase form = base.CreateCollectionForm(serviceProvider);
			form.Text = "Additional Recipients Collection Editor";
			form.ClientSize = new System.Drawing.Size(650, 386);
			return form;
		}
	}
}
