/*
 * Shows an object in a property grid under a read-only caption. The caption comes from the
 * attribute on the object's class, or from the class name when there is none. The object's
 * properties can still be expanded but its value cannot be typed in.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace DevExpress.XtraReports.Design {
    [AttributeUsage(AttributeTargets.Class)]
    class ReadOnlyDisplayNameAttribute : Attribute {
        public ReadOnlyDisplayNameAttribute(string displayName) {
            DisplayName = displayName;
        }
        public string DisplayName { get; private set; }
    }

    class ReadOnlyDisplayNameConverter : ExpandableObjectConverter {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
            return true;
        }
        /// <summary>
        /// The value's runtime type is inspected and destinationType is ignored. The attribute
        /// lookup includes inherited attributes, so a subclass shows its base class's name. For an
        /// unmarked class Foo, or one marked with an empty name, "Foo" is returned.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
            Type type = value.GetType();
            var attrs = (ReadOnlyDisplayNameAttribute[])type.GetCustomAttributes(typeof(ReadOnlyDisplayNameAttribute), true);
            var attr = attrs.FirstOrDefault();
            return (attr == null || string.IsNullOrEmpty(attr.DisplayName)) ? type.Name : attr.DisplayName;
        }
        /// <summary>
        /// Returning false keeps the grid row read-only, since no text can be converted back into a
        /// value.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
            return false;
        }
    }
}
