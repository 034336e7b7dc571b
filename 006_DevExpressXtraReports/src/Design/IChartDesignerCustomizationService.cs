/*
 * Lets a host adjust a chart designer before its dialog appears.
 */
using DevExpress.XtraCharts.Designer;

namespace DevExpress.XtraReports.Design {
    public interface IChartDesignerCustomizationService {
        void BeforeShowDialog(ChartDesigner chartDesigner);
    }
}
