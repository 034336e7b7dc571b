/*
 * Edits a chart data filter's value binding with a tree-list picker that has two roots: the
 * report's effective data source and the root report's parameters. The current binding is turned
 * into a design binding so it is preselected. The user's choice is then turned back into a
 * ValueBinding, either to a parameter's Value or to a data member.
 */
using DevExpress.Data.Browsing;
using DevExpress.Data.Browsing.Design;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class DataFilterValueBindingEditor : UITypeEditor {
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			if(context == null || context.Instance == null)
				return base.GetEditStyle(context);
			return UITypeEditorEditStyle.DropDown;
		}	
		public override bool IsDropDownResizable {
			get {
				return true;
			}
		}
		DesignTreeListBindingPicker bindingPicker;
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			if(provider != null) {
				if(bindingPicker == null || bindingPicker.IsDisposed)
					bindingPicker = new DesignTreeListBindingPicker(new TreeListPickManager(new DataContextOptions(true, true)));
				// The edited instance is expected to be an XRDataFilterModel or an owned element
				// whose container is an XRChart; any other instance gives a null chart.
				XRChart chart = GetChart(context.Instance);
				XtraReportBase report = chart.Band.Report;
				XtraReport root = report.RootReport;
				// Data comes from the report that owns the chart's band, while parameters always
				// come from the root report.
				IList collection = new object[] { ReportHelper.GetEffectiveDataSource(report), root.ParametersDataSource };
				ValueBinding binding = (ValueBinding)value;
				// For example, a binding to parameter "p1" preselects "p1" under the parameters
				// source, and a data binding preselects its DataMember under its own data source,
				// resolved against the report's effective data source.
				DesignBinding desNames = binding == null ? new DesignBinding(null, string.Empty) :
					binding.Parameter != null ? new DesignBinding(root.ParametersDataSource, binding.Parameter.Name) :
					new DesignBinding(binding.GetDataSource(report.GetEffectiveDataSource()), binding.DataMember);
				bindingPicker.Start(collection, provider, desNames);
				IWindowsFormsEditorService svc = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
				svc.DropDownControl(bindingPicker);
				DesignBinding des = bindingPicker.SelectedBinding;
				// An identity check against the parameters source decides the kind: picking "p1"
				// there gives ValueBinding(root.Parameters["p1"], "Value"), any other pick gives a
				// data-member binding with no parameter, and an empty selection gives null.
				value = des.IsNull ? null : root.ParametersDataSource == des.DataSource ? new ValueBinding(root.Parameters[des.DataMember], "Value") : new ValueBinding(null, des.DataMember);
				bindingPicker.End();
			}
			return value;
		}
		private static XRChart GetChart(object instance) {
			if(instance is XRDataFilterModel)
				return ((XRDataFilterModel)instance).XRChart;
			if(instance is IOwnedElement)
				return ((IOwnedElement)instance).ChartContainer as XRChart;
			return null;
		}	
	}
}
