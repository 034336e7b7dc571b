/*
 * A DevExpress SpinEdit that stores an empty-string EditValue as null.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CV.Interface.DxControls {
    public class SpinEditExt : SpinEdit {
        public override object EditValue {
            get { return base.EditValue; }
            set {
                // Only an exact empty string becomes null; other strings pass unchanged.
                if (value is string && (string)value == string.Empty)
                    value = null;
                base.EditValue = value;
            }
        }
    }
}
