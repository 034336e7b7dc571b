// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native
{
    /// <summary>Finds the components a report carries; IsEnabledType says which types it takes.</summary>
    public class ComponentLoadHelper
    {
        public ComponentLoadHelper() { }
        protected virtual bool IsEnabledType(Type type) => true;

        /// <summary>The name the root component is added under: its site's or its own name, else its type's.</summary>
        public static string GetRootComponentName(IComponent component, IDesignerHost host) =>
            component.Site?.Name ?? (component as XRControl)?.Name ?? component.GetType().Name;

        /// <summary>The given name when the host has no component of that name yet; otherwise a free one.</summary>
        public static string GetComponentName(IComponent component, string name, IDesignerHost host)
        {
            if (string.IsNullOrEmpty(name)) name = component.GetType().Name.ToLowerInvariant();
            if (host?.Container?.Components[name] == null) return name;
            for (int i = 1; ; i++) if (host.Container.Components[name + i] == null) return name + i;
        }

        /// <summary>The components the report's type keeps in its fields, by field name.</summary>
        public Dictionary<IComponent, string> GetComponentsFromFields(XtraReport report)
        {
            var result = new Dictionary<IComponent, string>();
            for (var t = report.GetType(); t != null && t != typeof(XtraReport); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (f.GetValue(report) is IComponent c && c != report && IsEnabledType(c.GetType()) && !result.ContainsKey(c))
                        result.Add(c, f.Name);
            return result;
        }

        /// <summary>The report's bands and controls, nested ones included, by name.</summary>
        public Dictionary<IComponent, string> GetComponentsFromReport(XtraReport report)
        {
            var result = new Dictionary<IComponent, string>();
            void Add(XRControl parent)
            {
                foreach (XRControl c in parent.Controls)
                {
                    if (IsEnabledType(c.GetType()) && !result.ContainsKey(c)) result.Add(c, c.Name);
                    Add(c);
                }
            }
            Add(report);
            return result;
        }
    }
}
