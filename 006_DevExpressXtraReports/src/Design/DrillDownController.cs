/*
 * Tree controller for the drill-down pickers. It takes the items the base controller would list,
 * removes controls of kinds that cannot be drill-down targets, and orders the rest by a natural
 * comparison of their names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using System.Drawing.Design;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
namespace DevExpress.XtraReports.Design {
    class DrillDownController : XRControlTreeViewController {
        /// <summary>
        /// Compares items as XRControl by Name with NaturalStringComparer, so a name with 2 sorts
        /// before one with 10. An item that is not an XRControl throws InvalidCastException.
        /// Dispose releases the inner comparer.
        /// </summary>
        class NameValueComparer : IComparer, IDisposable {
            NaturalStringComparer stringComparer;
            public NameValueComparer() {
                this.stringComparer = new NaturalStringComparer();
            }
            public int Compare(object x, object y) {
                return stringComparer.Compare(((XRControl)x).Name, ((XRControl)y).Name);
            }
            public void Dispose() {
                stringComparer.Dispose();
            }
        }
        public DrillDownController(IServiceProvider servProvider, XRControl rootControl) : base(servProvider, rootControl) { }
        #region Overrides
        protected override void FilterComponents(ArrayList items) {
            base.FilterComponents(items);
            // IsAssignableFrom also matches derived types, so any subclass of a listed type is
            // removed as well.
            Type[] unsupportedTypes = new Type[] {
                typeof(SubreportBase),
                typeof(XRPivotGrid),
                typeof(XRCrossBandControl),
                typeof(XRPageBreak),
                typeof(PrintableComponentContainer),
                typeof(XRTableOfContents)
            };
            // Walking backwards keeps RemoveAt from shifting the indices of items not yet visited.
            for (int i = items.Count - 1; i >= 0; i--) {
                // The type test uses RealControl rather than the listed item itself.
                XRControl control = ((XRControl)items[i]).RealControl;
                Type controlType = control.GetType();
                if (unsupportedTypes.Any(type => type.IsAssignableFrom(controlType))) {
                    items.RemoveAt(i);
                }
            }
        }
        protected override IComparer GetComparer() {
            return new NameValueComparer();
        }
        #endregion
    }
}
