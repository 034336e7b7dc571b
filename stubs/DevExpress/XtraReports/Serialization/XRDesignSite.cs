// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System;
using System.ComponentModel;

namespace DevExpress.XtraReports.Serialization
{
    /// <summary>The site of a component sited in the report designer.</summary>
    public class XRDesignSite : ISite
    {
        readonly IServiceProvider services;

        public XRDesignSite(IComponent component, IContainer container, string name, IServiceProvider services)
        {
            Component = component;
            Container = container;
            Name = name;
            this.services = services;
        }

        public IComponent Component { get; }
        public IContainer Container { get; }
        public bool DesignMode => true;
        public string Name { get; set; }
        public object GetService(Type serviceType) => services?.GetService(serviceType);
    }
}
