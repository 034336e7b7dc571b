/*
 * Part of the DevExpress stand-in (written from this repo's callers only): report parameters,
 * values that expressions read as ?Name.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.XtraReports.Parameters
{
    public class Parameter
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public Type Type { get; set; } = typeof(string);
        public object Value { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class ParameterCollection : Collection<Parameter>
    {
        public Parameter this[string name] => this.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        public void AddRange(Parameter[] parameters) { foreach (var p in parameters) Add(p); }
    }
}
