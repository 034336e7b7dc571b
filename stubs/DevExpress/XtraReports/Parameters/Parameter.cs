/*
 * Part of the DevExpress stand-in (written from this repo's callers only): report parameters,
 * values that expressions read as ?Name.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.XtraReports.Parameters
{
    public class Parameter : System.ComponentModel.Component, DevExpress.Data.IParameter, DevExpress.XtraEditors.Filtering.IFilterParameter
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public Type Type { get; set; } = typeof(string);
        public object Value { get; set; }
        public bool Visible { get; set; } = true;
        public bool MultiValue { get; set; }
        public LookUpSettings LookUpSettings { get; set; }
        /// <summary>The value a new parameter of this type starts with.</summary>
        internal virtual object DefaultValue => Type != null && Type.IsValueType ? Activator.CreateInstance(Type) : null;
    }

    /// <summary>Where a parameter takes its list of allowed values from.</summary>
    public class LookUpSettings
    {
        public Parameter Parameter { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
    }

    public class ParameterCollection : Collection<Parameter>
    {
        public Parameter this[string name] => this.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        public void AddRange(Parameter[] parameters) { foreach (var p in parameters) Add(p); }
        public Parameter GetByName(string name) => this[name];
    }
}
