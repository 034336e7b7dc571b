// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Report components bound to data (calculated fields) and the formatting rules' owner sheet.
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace DevExpress.XtraReports.UI
{
    /// <summary>A component with a data source and data member; without its own source it uses its report's.</summary>
    public class DataContainerComponent : Component, DevExpress.Data.IDataContainerBase2, DevExpress.XtraReports.Native.IDisplayNamePropertyContainer
    {
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        /// <summary>The report the component belongs to.</summary>
        [Browsable(false)] public XtraReport Report { get; set; }

        public object GetEffectiveDataSource() => DataSource ?? (Report == null ? null : DevExpress.XtraReports.Native.ReportHelper.GetEffectiveDataSource(Report));
        public string GetEffectiveDataMember() => DataSource != null || Report == null ? DataMember : Report.DataMember;

        // The stand-in shows data members under their real names.
        string DevExpress.XtraReports.Native.IDisplayNamePropertyContainer.GetDisplayName(string dataMember) => dataMember;
        string DevExpress.XtraReports.Native.IDisplayNamePropertyContainer.GetDisplayPropertyValue(string expression) => expression;
        string DevExpress.XtraReports.Native.IDisplayNamePropertyContainer.GetRealPropertyValue(string expression) => expression;
    }

    /// <summary>A report field computed from an expression over the report's data.</summary>
    public class CalculatedField : DataContainerComponent, DevExpress.Data.ICalculatedField
    {
        public string Name { get; set; }
        public string Expression { get; set; }
    }

    /// <summary>A calculated field that sums its expression over the rows meeting a condition.</summary>
    public class SummaryCalculatedField : CalculatedField
    {
        public string Condition { get; set; }
    }

    public class CalculatedFieldCollection : Collection<CalculatedField> { }

    /// <summary>The report's formatting rules.</summary>
    public class FormattingRuleSheet : Collection<FormattingRule>
    {
        public FormattingRuleSheet(XtraReport report) { Report = report; }
        public XtraReport Report { get; }

        protected override void InsertItem(int index, FormattingRule item)
        {
            base.InsertItem(index, item);
            if (item != null) item.Owner = this;
        }
    }
}
