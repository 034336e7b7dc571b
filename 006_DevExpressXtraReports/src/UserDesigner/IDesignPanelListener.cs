/*
 * An object that is given the XRDesignPanel it listens to, through a settable property.
 */
namespace DevExpress.XtraReports.UserDesigner {
    public interface IDesignPanelListener {
        XRDesignPanel XRDesignPanel { get; set; }
    }
}
