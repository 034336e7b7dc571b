/*
 * Layout settings page of the wizard: four float margins, paper kind, unit and a document preview.
 * Events signal changes to the margins, the page, the paper kind and the unit, and
 * FillPageSizeList loads the paper kind choices.
 */
using DevExpress.XtraPrinting;
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraReports.ReportGeneration.Wizard.Views;
using DevExpress.XtraReports.Wizards;

namespace DevExpress.XtraReports.ReportGeneration.Wizard {
    public interface IWizardLayoutSettingsPage {
        float LeftMargin { get; set; }
        float RightMargin { get; set; }
        float TopMargin { get; set; }
        float BottomMargin { get; set; }
        /// <summary>
        /// This property is write-only, so callers cannot read the text back.
        /// </summary>
        string PaperKindFormattedText { set; }
        int SelectedPaperKindId { get; set; }
        GraphicsUnit Unit { get; set; }
        CustomDocumentViewer DocumentPreview { get; }

        event MarginsChangeEventHandler AfterMarginsChange;
        event EventHandler SettingsPageChanged;
        event EventHandler SelectedPaperKindChanged;
        event EventHandler UnitChanged;

        void FillPageSizeList(IEnumerable<PaperKindViewInfo> paperKinds);
    }
}
