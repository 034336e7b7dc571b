/*
 * Frame for a band that can be expanded and shows caption text.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public interface IDesignFrame {
		bool Expanded { get; set; }
		string Text { get; }
		Band Band { get; }
	}
}
