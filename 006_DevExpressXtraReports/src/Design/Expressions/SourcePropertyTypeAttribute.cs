/*
 * Marks a property with the type that ExpressionValueEditor should use as the expression result
 * type in place of the declared one.
 */
using System;

namespace DevExpress.XtraReports.Design.Expressions {
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    class SourcePropertyTypeAttribute : Attribute {
        public Type SourcePropertyType { get; private set; }
        public SourcePropertyTypeAttribute(Type sourcePropertyType) {
            this.SourcePropertyType = sourcePropertyType;
        }
    }
}
