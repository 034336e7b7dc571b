/*
 * Designer base for labels. It sets defaults on newly created labels, and when the label has
 * expressions it swaps the Summary property's converter for one that hides Func and shortens the
 * summary's display text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Native;

using System.Collections;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.SmartTags;

namespace DevExpress.XtraReports.Design {
	using System;
	using System.ComponentModel.Design;

	using DevExpress.XtraPrinting.Design;
	using DevExpress.XtraReports.Design.CommandBarContainers;
	using DevExpress.XtraReports.Design.Commands.UI;
	using DevExpress.XtraReports.Design.Templates;
	using DevExpress.XtraReports.Design.Templates.BlankGetStarted;
	using DevExpress.XtraReports.Design.Templates.DetailedGetStarted;
	using DevExpress.XtraReports.Design.Templates.Labels;
	using DevExpress.XtraReports.Design.Templates.Range;
	using DevExpress.XtraReports.Design.Templates.Tabular;
	using DevExpress.XtraReports.Design.Wizard;
	using DevExpress.XtraReports.Frames;
	using DevExpress.XtraReports.Native;
	using DevExpress.XtraReports.UI;

	public class XRLabelDesignerBase : XRTextControlDesigner {
		protected XRLabel Label { get { return Component as XRLabel; } }
		public override void InitializeNewComponent(System.Collections.IDictionary defaultValues) {
			// Runs after the base call, so these label defaults replace any values the base
			// initialization set for padding and multiline.
			base.InitializeNewComponent(defaultValues);
			Label.Padding = DefaultPaddings.Text;
			Label.Multiline = true;
		}
		protected override void PreFilterProperties(IDictionary properties) {
			base.PreFilterProperties(properties);
			var summary = properties["Summary"] as System.ComponentModel.PropertyDescriptor;
			// The replacement descriptor is built from the original and adds only a new
			// TypeConverterAttribute.
			if(summary != null && HasExpressions) {
				properties["Summary"] = TypeDescriptor.CreateProperty(summary.ComponentType, summary, new Attribute[] { new TypeConverterAttribute(typeof(DesignExpressionSummaryConverter)) });
			}
		}
		class DesignExpressionSummaryConverter : XRSummaryConverter {
			public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes) {
				// Func is removed from the expandable sub-properties, and Running is sorted first.
				PropertyDescriptor[] properties = ((IEnumerable)base.GetPropertiesCore(attributes)).Cast<PropertyDescriptor>().Where(x => x.Name != "Func").ToArray();
				return new PropertyDescriptorCollection(properties).Sort(new string[] { "Running" });
			}
			protected override string GetDispalyFormat(bool hasRunning, bool hasFormatString) {
				// Uses only placeholder {0} unless both running and a format string are present,
				// in which case {2} is added; placeholder {1} is never used.
				return !hasRunning || !hasFormatString ? "{0}" : "{0}, {2}";
			}
		}
	}
}
