// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// What the label, picture box, style and band collection designers build on: their designers' hooks,
// the type converters and editors of their smart-tag and style properties, and the band collection dialog.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.Data;
using DevExpress.Data.Browsing.Design;
using DevExpress.XtraReports.Design.Wizards.Services;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design
{
    public partial class XRControlDesigner
    {
        /// <summary>How an unlocked control may be moved and sized: freely.</summary>
        protected virtual SelectionRules GetSelectionRulesCore() => SelectionRules.Moveable | SelectionRules.AllSizeable;
        /// <summary>Whether the report explorer shows the control's type image for it.</summary>
        protected virtual bool ShouldDrawReportExplorerImage => true;
        /// <summary>Whether the designer binds controls by expressions (the data binding service says so).</summary>
        protected bool HasExpressions => (GetService(typeof(IDataBindingService)) as IDataBindingService)?.Mode.HasExpressions() ?? false;

        /// <summary>The data source and member the property is bound to (an empty binding when none).</summary>
        public DesignBinding GetDesignBinding(string propertyName)
        {
            var binding = (Component as XRControl)?.DataBindings[propertyName];
            return binding == null ? new DesignBinding(null, string.Empty) : new DesignBinding(binding.DataSource, binding.DataMember);
        }

        /// <summary>Binds the property to the binding's data member, or unbinds it for an empty binding.</summary>
        public void SetBinding(string propertyName, DesignBinding value)
        {
            if (!(Component is XRControl control)) return;
            var changes = GetService(typeof(IComponentChangeService)) as IComponentChangeService;
            XRControlDesignerBase.RaiseComponentChanging(changes, control, "DataBindings");
            var old = control.DataBindings[propertyName];
            if (old != null) control.DataBindings.Remove(old);
            if (value != null && !value.IsNull) control.DataBindings.Add(propertyName, value.DataSource, value.DataMember);
            XRControlDesignerBase.RaiseComponentChanged(changes, control);
        }
    }

    public partial class XRTextControlBaseDesigner
    {
        /// <summary>The in-place editor while the text is edited in place (null: the stand-in designer starts none).</summary>
        public InplaceTextEditorBase Editor { get; protected set; }
    }

    public partial class XRTextControlDesigner
    {
        /// <summary>Selects the field in the in-place editor (nothing to do while none is open).</summary>
        public void SetSelection(MailMergeFieldInfo info)
        {
            if (Editor?.Control != null && info != null) Editor.Control.Select(info.Start, info.Length);
        }

        /// <summary>Puts the text in place of the in-place editor's selection (nothing to do while none is open).</summary>
        public void ReplaceSelection(string text)
        {
            if (Editor?.Control != null) Editor.Control.SelectedText = text;
        }
    }

    public partial class XRSmartTagService
    {
        /// <summary>Refreshes the items of the designer's open smart-tag popup.</summary>
        public void UpdateForm(ComponentDesigner designer, bool show) => PopupWindow?.Refresh();
    }

    public partial class SelectionMenu
    {
        /// <summary>Adds the items that add bands to the report; the stand-in adds none.</summary>
        public static void FillBandsMenuItems(MenuItemDescriptionCollection items, IDesignerHost host, params DevExpress.XtraReports.Localization.ReportStringId[] ids) { }
    }

    /// <summary>Shows a text property as the text it holds.</summary>
    public class TextPropertyTypeConverter : StringConverter { }
    /// <summary>Shows an expression property as its expression text.</summary>
    public class ExpressionPropertyTypeConverter : StringConverter { }
    /// <summary>Lists the summary functions.</summary>
    public class SummaryFuncConverter : EnumConverter
    {
        public SummaryFuncConverter() : base(typeof(SummaryFunc)) { }
    }
    /// <summary>Shows a label's can-grow and can-shrink flags.</summary>
    public class CanGrowCanShrinkConverter : BooleanConverter { }
    /// <summary>Shows a table cell's can-grow and can-shrink flags.</summary>
    public class CellCanGrowCanShrinkConverter : CanGrowCanShrinkConverter { }

    /// <summary>Shows a label's summary as one line and its settings as sub-properties.</summary>
    public class XRSummaryConverter : TypeConverter
    {
        public override bool GetPropertiesSupported(ITypeDescriptorContext context) => true;
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes) => GetPropertiesCore(attributes);
        protected PropertyDescriptorCollection GetPropertiesCore(Attribute[] attributes) => TypeDescriptor.GetProperties(typeof(XRSummary), attributes);

        /// <summary>The line's format: {0} is the running range, {1} the function, {2} the format string.</summary>
        protected virtual string GetDispalyFormat(bool hasRunning, bool hasFormatString) =>
            !hasRunning ? "{0}" : hasFormatString ? "{0}, {1}, {2}" : "{0}, {1}";

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is XRSummary summary)
            {
                bool hasRunning = summary.Running != SummaryRunning.None, hasFormat = !string.IsNullOrEmpty(summary.FormatString);
                return string.Format(GetDispalyFormat(hasRunning, hasFormat), summary.Running, summary.Func, summary.FormatString);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>Converts a style property, shown empty while the style does not set it.</summary>
    public abstract class XRControlStylePropertyConverter : TypeConverter
    {
        readonly TypeConverter valueConverter;
        protected XRControlStylePropertyConverter(Type valueType) { valueConverter = TypeDescriptor.GetConverter(valueType); }
        protected virtual bool PropertyIsSet(ITypeDescriptorContext context, object value) => value != null;

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => valueConverter.CanConvertFrom(context, sourceType);
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value) =>
            value is string s && s.Length == 0 ? null : valueConverter.ConvertFrom(context, culture, value);
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && !PropertyIsSet(context, value)) return string.Empty;
            return valueConverter.ConvertTo(context, culture, value, destinationType);
        }
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => valueConverter.GetStandardValuesSupported(context);
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) => valueConverter.GetStandardValues(context);
    }

    public class XRControlStyleBorderDashStyleConverter : XRControlStylePropertyConverter { public XRControlStyleBorderDashStyleConverter() : base(typeof(DevExpress.XtraPrinting.BorderDashStyle)) { } }
    public class XRControlStyleTextAlignmentConverter : XRControlStylePropertyConverter { public XRControlStyleTextAlignmentConverter() : base(typeof(System.Drawing.ContentAlignment)) { } }
    public class XRControlStyleBordersConverter : XRControlStylePropertyConverter { public XRControlStyleBordersConverter() : base(typeof(DevExpress.XtraPrinting.BorderSide)) { } }
    public class XRControlStyleColorConverter : XRControlStylePropertyConverter { public XRControlStyleColorConverter() : base(typeof(System.Drawing.Color)) { } }
    public class XRControlStyleBorderWidthConverter : XRControlStylePropertyConverter { public XRControlStyleBorderWidthConverter() : base(typeof(float)) { } }
    public class XRControlStyleFontConverter : XRControlStylePropertyConverter { public XRControlStyleFontConverter() : base(typeof(System.Drawing.Font)) { } }
    public class XRControlStylePaddingConverter : XRControlStylePropertyConverter { public XRControlStylePaddingConverter() : base(typeof(DevExpress.XtraPrinting.PaddingInfo)) { } }

    /// <summary>Lists whether a formatting rule shows the control (Default leaves it as it is).</summary>
    public class XRFormattingVisibleConverter : EnumConverter
    {
        public XRFormattingVisibleConverter() : base(typeof(DevExpress.Utils.DefaultBoolean)) { }
    }

    /// <summary>Picks a data source and member from a drop-down tree.</summary>
    public class DesignBindingEditor : UITypeEditor
    {
        DesignTreeListBindingPicker picker;

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) =>
            context?.Instance == null ? base.GetEditStyle(context) : UITypeEditorEditStyle.DropDown;

        /// <summary>The report's data sources (those of the edited control's root report).</summary>
        protected virtual IList GetDataSources(ITypeDescriptorContext context, IServiceProvider provider) =>
            new DataSourceCollector((context?.Instance as XRControl)?.RootReport).Collect();

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (provider == null) return value;
            if (picker == null || picker.IsDisposed) picker = new DesignTreeListBindingPicker(new TreeListPickManager());
            picker.Start(GetDataSources(context, provider), provider, value as DesignBinding);
            (provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService)?.DropDownControl(picker);
            var result = picker.SelectedBinding;
            picker.End();
            return result;
        }
    }

    /// <summary>Smart-tag items of a picture box's image source; the stand-in offers none.</summary>
    public class XRPictureBoxImageSourceDesignerActionList : XRComponentDesignerActionList
    {
        public XRPictureBoxImageSourceDesignerActionList(XRComponentDesigner designer) : base(designer) { }
    }
    /// <summary>Smart-tag items of a picture box's image URL; the stand-in offers none.</summary>
    public class XRPictureBoxImageUrlDesignerActionList : XRComponentDesignerActionList
    {
        public XRPictureBoxImageUrlDesignerActionList(XRComponentDesigner designer) : base(designer) { }
    }
    /// <summary>Smart-tag items of a picture box's sizing and alignment; the stand-in offers none.</summary>
    public class XRPictureBoxSizingAlignmentDesignerActionList : XRComponentDesignerActionList
    {
        public XRPictureBoxSizingAlignmentDesignerActionList(XRComponentDesigner designer) : base(designer) { }
    }

    /// <summary>The dialog that edits a report's bands; the stand-in's dialog holds the edited collection and shows no band tree.</summary>
    public class BandCollectionEditorForm : Form
    {
        readonly IServiceProvider serviceProvider;
        public BandCollectionEditorForm(IServiceProvider serviceProvider) { this.serviceProvider = serviceProvider; }
        public BandCollection EditValue { get; set; }
    }
}

namespace DevExpress.Utils
{
    public static partial class DXColor
    {
        /// <summary>The color drawn over the background, its alpha mixing the two.</summary>
        public static System.Drawing.Color Blend(System.Drawing.Color color, System.Drawing.Color background)
        {
            int a = color.A;
            int Mix(int c, int b) => (c * a + b * (255 - a)) / 255;
            return System.Drawing.Color.FromArgb(Mix(color.R, background.R), Mix(color.G, background.G), Mix(color.B, background.B));
        }
    }
}
