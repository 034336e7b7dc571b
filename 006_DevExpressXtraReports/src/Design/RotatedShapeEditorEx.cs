/*
 * Picks the shape kind of XRShape controls. RotatedShapeEditor reads the current ShapeId from the
 * first selected shape and lets the base picker show ShapeObjectPickerControl over
 * ShapeFactory.ShapeNamesIds. It returns a new shape only when the pick differs. The picker lists
 * each id with a sample image chosen by position and shows text from the value's type converter.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Shape.Native;
using DevExpress.XtraReports.UI;
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
namespace DevExpress.XtraReports.Design
{
    public class ShapeObjectPickerControl : SkinnablePickerFromValuesControl
    {
        /// <summary>
        /// Kept so the type converter can format display text in the property's context.
        /// </summary>
        private ITypeDescriptorContext context;
        public ShapeObjectPickerControl(SkinnablePickerFromValuesEditor editor, ITypeDescriptorContext context, object editValue, ICollection values)
            : base(editor, editValue, values)
        {
            this.context = context;
        }
        protected override void InitializeListBox()
        {
            this.listBox = new ImageListBoxControl();
            this.listBox.CustomItemDisplayText += listBox_CustomItemDisplayText;
            ((ImageListBoxControl)this.listBox).ImageList = ShapeFactory.SampleImages;
            foreach (object item in this.values)
            {
                ((ImageListBoxControl)this.listBox).Items.Add(item, ((ImageListBoxControl)this.listBox).Items.Count);
            }
        }
        void listBox_CustomItemDisplayText(object sender, CustomItemDisplayTextEventArgs e)
        {
            e.DisplayText = GetLocalizeString(e.Value);
        }
        private string GetLocalizeString(object value)
        {
            TypeConverter converter = TypeDescriptor.GetConverter(value.GetType());
            // The value is converted to text for the current culture, using the stored context.
            return (string)converter.ConvertTo(this.context, System.Globalization.CultureInfo.CurrentCulture, value, typeof(string));
        }
    }
    public class RotatedShapeEditor : SkinnablePickerFromValuesEditor
    {
        static XRShape[] GetControls(ITypeDescriptorContext context)
        {
            XRShape xrShape = context.Instance as XRShape;
            if (xrShape != null)
                return new XRShape[] { xrShape };
            // A multi-selection arrives as an array. Any other instance gives null, and EditValue
            // keeps the value.
            Array arrayOfValues = context.Instance as Array;
            if (arrayOfValues != null)
                return GetComponentsFromArray(arrayOfValues);
            return null;
        }
        static XRShape[] GetComponentsFromArray(Array componentsArray)
        {
            XRShape[] components = new XRShape[componentsArray.Length];
            // Every element must be an XRShape, or CopyTo throws.
            componentsArray.CopyTo(components, 0);
            return components;
        }
        protected override SkinnablePickerFromValuesControl CreatePickerControl(ITypeDescriptorContext context, object value)
        {
            return new ShapeObjectPickerControl(this, context, value, ShapeFactory.ShapeNamesIds);
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (IsContextInvalid(context))
                return value;
            XRShape[] controls = GetControls(context);
            if (controls == null || controls.Length == 0)
                return value;
            // With several shapes selected, only the first one's shape supplies the starting
            // value.
            ShapeId oldValue = controls[0].Shape.ShapeId;
            // The cast unboxes, so the base picker must return a ShapeId.
            ShapeId newValue = (ShapeId)base.EditValue(context, provider, oldValue);
            // An unchanged pick returns the original value, so no new shape object is created.
            if (newValue == oldValue)
                return value;
            return ShapeFactory.Create(newValue);
        }
    }
}
