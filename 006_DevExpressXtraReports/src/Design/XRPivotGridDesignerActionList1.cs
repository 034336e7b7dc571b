/*
 * Gives the pivot grid's quick-action panel an OLAPConnectionString entry. The value is read
 * straight from the XRPivotGrid component and written through SetPropertyValue by name.
 */
using DevExpress.Utils;
using DevExpress.XtraPivotGrid.Design;
using DevExpress.XtraReports.UI;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace DevExpress.XtraReports.Design {
    public class XRPivotGridDesignerActionList1 : DataContainerDesignerActionList {
        XRPivotGrid PivotGrid { get { return (XRPivotGrid)Component; } }

        /// <summary>
        /// Through this attribute, the designer edits the value with OLAPConnectionEditor instead
        /// of as a plain text string.
        /// </summary>
        [Editor(typeof(OLAPConnectionEditor), typeof(UITypeEditor))]
        public string OLAPConnectionString {
            get {
                return PivotGrid.OLAPConnectionString;
            }
            set {
                SetPropertyValue("OLAPConnectionString", value);
            }
        }

        public XRPivotGridDesignerActionList1(XRComponentDesigner designer)
            : base(designer) {
        }

        protected override void FillActionItemCollection(DesignerActionItemCollection actionItems) {
            base.FillActionItemCollection(actionItems);
            // This item is appended after the base items, so the connection entry always comes
            // last in the panel.
            AddPropertyItem(actionItems, "OLAPConnectionString", "OLAPConnectionString");
        }
    }
}
