/*
 * General options page that adds a view type choice among GridView, BandedGridView and
 * AdvBandedGridView; GridView is the zero default.
 */
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraPrinting.BarCode.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.ReportGeneration.Wizard {
    public interface IWizardViewOptionsGeneral : IWizardOptionsView {
        ReportGeneratorGridViewType ViewType { get; set; }
    }

    public enum ReportGeneratorGridViewType {
        GridView,
        BandedGridView,
        AdvBandedGridView
    }
}
