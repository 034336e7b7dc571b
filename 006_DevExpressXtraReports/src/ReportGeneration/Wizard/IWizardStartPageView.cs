/*
 * Start page view that exposes a grid view factory and a settable set of GridView components.
 */
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraExport.Helpers;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using System.Collections.Generic;

namespace DevExpress.XtraReports.ReportGeneration.Wizard {
    public interface IWizardStartPageView {
        IGridViewFactoryBase View { get; }
        IEnumerable<GridView> Components { get; set; }
    }
}
