/*
 * Receives key-press events forwarded from the designer.
 */
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design {
	public interface IKeyTarget {
		void HandleKeyPress(object sender, KeyPressEventArgs e);
	}
}
