/*
 * Copies a component's inherited members into a container through XRInheritanceService, and
 * decides for each member whether to skip it.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Reflection;
using DevExpress.DataAccess;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
    public class InheritanceHelperService : IDisposable {
        /// <summary>
        /// Subclasses can return false so that XR and data component members are kept.
        /// </summary>
        protected virtual bool FilterXRComponents { get { return true; } }
        public virtual void AddInheritedComponents(IComponent component, IContainer container) {
            AddInheritedComponentsCore(new XRInheritanceService(), component, container);
        }
        protected void AddInheritedComponentsCore(XRInheritanceService inheritanceService, IComponent component, IContainer container) {
            // The handler is attached before the call so that every member the service reports
            // passes through the filter.
            inheritanceService.IgnoreMember += (s, e) => e.Ignore = IgnoreInheritedMember(e.MemberInfo, e.Component);
            inheritanceService.AddInheritedComponents(component, container);
        }
        private bool? IgnoreInheritedMember(MemberInfo memberInfo, IComponent component) {
            // The declaring type is compared for exact equality, so members declared on subclasses
            // of these types go on to the type check.
            if(new[] { typeof(XRControl), typeof(XtraReportBase), typeof(XtraReport) }.Any(x => memberInfo.DeclaringType.Equals(x)))
                return true;
            // Properties and other member kinds give null here. IsAssignableFrom(null) is false,
            // so such members fall through to null, which gives no decision.
            var memberType = GetMemberType(memberInfo);
            if(XtraReportBase.XRComponentTypes.Concat(new[] { typeof(IDataComponent) }).Any(x => x.IsAssignableFrom(memberType)))
                return FilterXRComponents;
            return null;
        }
        static Type GetMemberType(MemberInfo memberInfo) {
            var fieldInfo = memberInfo as FieldInfo;
            if(fieldInfo != null)
                return fieldInfo.FieldType;
            var methodInfo = memberInfo as MethodInfo;
            if(methodInfo != null)
                return methodInfo.ReturnType;
            return null;
        }

        public virtual void Dispose() {}
    }
}
