// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The report builder the wizard hands its model to: the kind of report, and the hooks run around building it.
using System;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Wizards
{
    public enum ReportType { Standard, Label, Vertical, Template }

    /// <summary>What the report wizard collected; the stand-in keeps the kind of report.</summary>
    public class ReportModel
    {
        public ReportType ReportType { get; set; }
    }

    /// <summary>Builds a report from a model: runs the Before/After hooks of the model's report kind, then AfterBuild.</summary>
    public class WizardReportBuilder
    {
        readonly Func<IComponentFactory> componentFactoryCreator;
        protected WizardReportBuilder(Func<IComponentFactory> componentFactoryCreator, bool useExpressions)
        {
            this.componentFactoryCreator = componentFactoryCreator;
        }
        protected static IComponentFactory CreateDefaultComponentFactory() => new ComponentFactory();
        protected IComponentFactory CreateComponentFactory() => componentFactoryCreator();

        public virtual void Build(XtraReport report, ReportModel model)
        {
            switch (model.ReportType)
            {
                case ReportType.Label: BeforeBuildLabelReport(report, model); break;
                case ReportType.Vertical: BeforeBuildVerticalReport(report, model); AfterBuildVerticalReport(report); break;
                case ReportType.Template: BeforeBuildTemplateReport(report, model); AfterBuildTemplateReport(report); break;
                default: BeforeBuildStandardReport(report, model); AfterBuildStandardReport(report); break;
            }
            AfterBuild(report, model);
        }
        protected virtual void BeforeBuildLabelReport(XtraReport report, ReportModel model) { }
        protected virtual void BeforeBuildVerticalReport(XtraReport report, ReportModel model) { }
        protected virtual void AfterBuildVerticalReport(XtraReport report) { }
        protected virtual void BeforeBuildStandardReport(XtraReport report, ReportModel model) { }
        protected virtual void AfterBuildStandardReport(XtraReport report) { }
        protected virtual void BeforeBuildTemplateReport(XtraReport report, ReportModel model) { }
        protected virtual void AfterBuildTemplateReport(XtraReport report) { }
        protected virtual void AfterBuild(XtraReport report, ReportModel model) { }
    }
}

namespace DevExpress.XtraReports.Native
{
    /// <summary>Makes the components of a report.</summary>
    public interface IComponentFactory { }

    public class ComponentFactory : IComponentFactory { }

    /// <summary>A component factory bound to one report.</summary>
    public class ReportComponentFactory
    {
        public ReportComponentFactory(XtraReport report, IComponentFactory factory)
        {
            Report = report;
            Factory = factory;
        }
        public XtraReport Report { get; }
        public IComponentFactory Factory { get; }
    }

    public static class ReportLayoutBuilderBase
    {
        /// <summary>Adds the top margin, detail and bottom margin bands the report lacks.</summary>
        public static void AddMissingBands(XtraReport report, ReportComponentFactory factory, bool isVerticalReport)
        {
            if (report.Bands[BandKind.TopMargin] == null) report.Controls.Add(new TopMarginBand());
            if (!isVerticalReport && report.Bands[BandKind.Detail] == null) report.Controls.Add(new DetailBand());
            if (report.Bands[BandKind.BottomMargin] == null) report.Controls.Add(new BottomMarginBand());
        }
    }
}
