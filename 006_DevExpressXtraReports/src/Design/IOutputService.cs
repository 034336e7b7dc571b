/*
 * Accepts text strings to be written to an output target.
 */
namespace DevExpress.XtraReports.Design {
	public interface IOutputService {
		void OutputString(string text);
	}
}
