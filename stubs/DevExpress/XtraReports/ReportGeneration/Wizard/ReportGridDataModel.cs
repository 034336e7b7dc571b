// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The report generator wizard's model, first page and window, and the screen's DPI scale.
using DevExpress.Data.WizardFramework;

namespace DevExpress.XtraReports.ReportGeneration.Wizard
{
    /// <summary>What the report generator wizard collects.</summary>
    public class ReportGridDataModel : IWizardModel { }

    /// <summary>The report generator wizard's window.</summary>
    public class ReportGeneratorWizardView : DevExpress.XtraEditors.XtraForm, IWizardView { }
}

namespace DevExpress.XtraReports.ReportGeneration.Wizard.Presenters
{
    public class WizardStartPage<TModel> where TModel : ReportGridDataModel { }
}

namespace DevExpress.Skins
{
    /// <summary>The screen's DPI as a factor of 96.</summary>
    public class DpiProvider
    {
        public static DpiProvider Default { get; } = new DpiProvider();
        public float DpiScaleFactor
        {
            get { using (var g = System.Drawing.Graphics.FromHwnd(System.IntPtr.Zero)) return g.DpiX / 96f; }
        }
    }
}
