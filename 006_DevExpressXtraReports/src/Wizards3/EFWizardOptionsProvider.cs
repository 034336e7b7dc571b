/*
 * A deprecated EF options provider that returns whatever the supplied delegate produces.
 */
using System;
using System.ComponentModel;
using DevExpress.DataAccess.UI.Native.EntityFramework;
using DevExpress.DataAccess.Wizard;

namespace DevExpress.XtraReports.Wizards3 {
	[Obsolete("This class is no longer used in the current Report Wizard implementation.")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class EFWizardOptionsProvider : IEFWizardOptionsProvider {
		Func<EFWizardOptions> getOptions;
		EFWizardOptions IEFWizardOptionsProvider.EFWizardOptions {
			get {
				// Invokes the delegate on each read; the result is not cached.
				return getOptions();
			}
		}
		public EFWizardOptionsProvider(Func<EFWizardOptions> getOptions) {
			this.getOptions = getOptions;
		}
	}
}
