/*
 * Opens a modal band collection dialog for the edited BandCollection. The editor always returns
 * the same reference it received, so any change has to be made by the dialog on that collection
 * itself; exceptions from the dialog are swallowed.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI;
using DevExpress.Utils;
using DevExpress.Utils.StoreHelpers;
using DevExpress.Utils.Frames;
using DevExpress.Utils.UndoHelpers;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraReports.Design {
	public class BandCollectionEditor : UITypeEditor {
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object objValue) {
			if(provider != null) {
				try {
					using(BandCollectionEditorForm fm = new BandCollectionEditorForm(provider)) {
						fm.EditValue = objValue as BandCollection;
						DialogRunner.ShowDialog(fm, provider);
					}
				} catch { }
			}
			return objValue;
		}
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			// Modal editing is offered only when there is an instance to edit; otherwise the base
			// style applies.
			if(context != null && context.Instance != null)
				return UITypeEditorEditStyle.Modal;
			return base.GetEditStyle(context);
		}
	}
}
