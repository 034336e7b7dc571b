/*
 * Gives the IDesignerBehaviour for a given XRControlDesigner.
 */
namespace DevExpress.XtraReports.Design.Behaviours {
    public interface IDesignerBehaviourService {
        IDesignerBehaviour GetBehaviour(XRControlDesigner designer);
    }
}
