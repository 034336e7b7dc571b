// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only. Adds the components a report inherits from its base class to the designer's
// container (through .NET's InheritanceService); IgnoreMember lets the caller decide which inherited
// members to leave out.
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;

namespace DevExpress.XtraReports.Design
{
    public class IgnoreMemberEventArgs : EventArgs
    {
        public IgnoreMemberEventArgs(MemberInfo memberInfo, IComponent component) { MemberInfo = memberInfo; Component = component; }
        public MemberInfo MemberInfo { get; }
        public IComponent Component { get; }
        /// <summary>True or false decides; null leaves the decision to the inheritance service.</summary>
        public bool? Ignore { get; set; }
    }

    public class XRInheritanceService : InheritanceService
    {
        public event EventHandler<IgnoreMemberEventArgs> IgnoreMember;

        protected override bool IgnoreInheritedMember(MemberInfo member, IComponent component)
        {
            var e = new IgnoreMemberEventArgs(member, component);
            IgnoreMember?.Invoke(this, e);
            return e.Ignore ?? base.IgnoreInheritedMember(member, component);
        }
    }
}
