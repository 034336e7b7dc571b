// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The smart-tag action list of a control that holds data (its data source items), which the pivot grid's list extends.
namespace DevExpress.XtraReports.Design
{
    public class DataContainerDesignerActionList : XRComponentDesignerActionList
    {
        public DataContainerDesignerActionList(XRComponentDesigner designer) : base(designer) { }
    }
}
