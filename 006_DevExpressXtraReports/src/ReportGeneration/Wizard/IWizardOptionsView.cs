/*
 * Options page view bound to a report; it exposes read-only options and raises OptionsChanged and
 * PageLoad.
 */
using DevExpress.XtraReports.UI;
using System;

namespace DevExpress.XtraReports.ReportGeneration.Wizard {
    public interface IWizardOptionsView {
        XtraReport Report { get; set; }
        ReportGenerationOptions Options { get; }

        event EventHandler OptionsChanged;
        event EventHandler PageLoad;
    }
}
