/*
 * Overrides AddInheritedComponents with an empty body, so no inherited components are ever added
 * to the container.
 */
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.XtraReports.Design;

namespace DevExpress.XtraReports.UserDesigner.Native {
	public class EUDInheritanceHelperService : InheritanceHelperService {
		public override void AddInheritedComponents(IComponent component, IContainer container) {
		}
	}
}
