/*
 * Exposes a readable and writable script language for a scripted object.
 */
using System.Security;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public interface IScriptSource {
		ScriptLanguage ScriptLanguage {
			get;
			set;
		}
	}
}
