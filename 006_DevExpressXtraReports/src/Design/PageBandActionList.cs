/*
 * Adds a PrintOn entry to the quick-action panel of a page header or footer band. The getter reads
 * the band's current PrintOn, and the setter passes the new value to SetPropertyValue by property
 * name.
 */
using DevExpress.Utils;
using DevExpress.XtraPivotGrid.Design;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraRichEdit.API.Native;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace DevExpress.XtraReports.Design {
    public class PageBandActionList : BandDesignerActionList1 {
        public PrintOnPages PrintOn {
            get { return ((PageBand)Component).PrintOn; }
            set {
                this.SetPropertyValue("PrintOn", value);
            }
        }

        public PageBandActionList(BandDesigner designer)
            : base(designer) {
        }

        protected override void FillActionItemCollection(DesignerActionItemCollection actionItems) {
            base.FillActionItemCollection(actionItems);
            DesignerActionItemCollection pageBandProperty = new DesignerActionItemCollection();
            AddPropertyItem(pageBandProperty, "PrintOn", "PrintOn");
            // The PrintOn item is built in a separate collection so that its first item can be
            // inserted at index 0. This puts it ahead of every item the base list has already
            // added.
            actionItems.Insert(0, pageBandProperty[0]);
        }
    }
}
