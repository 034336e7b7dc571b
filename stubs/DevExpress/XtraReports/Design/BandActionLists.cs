// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The smart-tag action list of a band designer, which the page and vertical band lists extend.
namespace DevExpress.XtraReports.Design
{
    public class BandDesignerActionList1 : XRComponentDesignerActionList
    {
        public BandDesignerActionList1(BandDesigner designer) : base(designer) { }
    }
}
