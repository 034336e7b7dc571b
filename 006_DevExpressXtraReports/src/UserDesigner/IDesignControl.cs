/*
 * Lets a control be given its XRDesignPanel and hand it back.
 */
namespace DevExpress.XtraReports.UserDesigner {
	public interface IDesignControl {
		XRDesignPanel XRDesignPanel { get; set; }
	}
}
