/*
 * Adds nothing to XRLabelDesigner; all design-time behaviour is inherited unchanged.
 */
using System.ComponentModel.Design;
using DevExpress.XtraPrinting.Design;
using DevExpress.XtraReports.UI;


namespace DevExpress.XtraReports.Design
{
    public class XRCharacterCombDesigner : XRLabelDesigner
    {
    }
}
