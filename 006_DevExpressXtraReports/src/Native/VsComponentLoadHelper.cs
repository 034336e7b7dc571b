/*
 * Restricts component loading to types implementing IComponent, and the overridden check rejects
 * every other type.
 */
using System;
using System.ComponentModel;
namespace DevExpress.XtraReports.Native {
    public class VsComponentLoadHelper : ComponentLoadHelper {
        public VsComponentLoadHelper() : base() {
        }
        protected override bool IsEnabledType(Type type) {
            return typeof(IComponent).IsAssignableFrom(type);
        }
    }
}
