/*
 * A deprecated SQL options provider that wraps a delegate and forces two options on.
 */
using System;
using System.ComponentModel;
using DevExpress.DataAccess.UI.Native.Sql;
using DevExpress.DataAccess.Wizard;

namespace DevExpress.XtraReports.Wizards3 {
	[Obsolete("This class is no longer used in the current Report Wizard implementation.")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class SqlWizardOptionsProvider : ISqlWizardOptionsProvider {
		Func<SqlWizardOptions> getOptions;
		SqlWizardOptions ISqlWizardOptionsProvider.SqlWizardOptions {
			get {
				// Both disable flags are ORed into every result, so a delegate that returns None
				// still gives DisableCalculatedFields | DisableParameters.
				return getOptions() | SqlWizardOptions.DisableCalculatedFields | SqlWizardOptions.DisableParameters;
			}
		}
		public SqlWizardOptionsProvider(Func<SqlWizardOptions> getOptions) {
			this.getOptions = getOptions;
		}
	}
}
