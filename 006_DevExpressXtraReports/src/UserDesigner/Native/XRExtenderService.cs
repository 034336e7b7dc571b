/*
 * Keeps the designer's extender providers in one list that serves both the registration interface
 * and the listing interface. Adding does not check for duplicates, so a provider added twice is
 * listed twice and one Remove takes out only its first entry.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Collections;
using System.ComponentModel;


namespace DevExpress.XtraReports.UserDesigner.Native {
	public class XRExtenderService: IExtenderListService, IExtenderProviderService {
		#region IExtenderListService Members
		ArrayList fExtenderProviders = new ArrayList();
		public ArrayList ExtenderProviders { get { return fExtenderProviders; } }
		public IExtenderProvider[] GetExtenderProviders() {
			// Returns a new array on each call, so later adds and removes do not change an array
			// already handed out.
			return (IExtenderProvider[])ExtenderProviders.ToArray(typeof(IExtenderProvider));
		}
		#endregion

		#region IExtenderProviderService Members

		public void RemoveExtenderProvider(IExtenderProvider provider) {
			ExtenderProviders.Remove(provider);
		}

		public void AddExtenderProvider(IExtenderProvider provider) {
			ExtenderProviders.Add(provider);
		}

		#endregion
	}
}
