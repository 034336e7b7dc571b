/*
 * Exposes the current and default data binding modes, with two ways to reset the current mode.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public interface IDataBindingService {
		DataBindingMode DefaultMode { get; }
		DataBindingMode Mode { get; }
		void ResetMode();
		void ResetMode(DataBindingMode defaultMode);
	}
}
