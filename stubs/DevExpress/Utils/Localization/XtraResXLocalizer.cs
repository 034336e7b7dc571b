// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Localizers: strings by identifier, taken from resources when present, else from an embedded localizer.
using System;
using System.Resources;

namespace DevExpress.Utils.Localization
{
    /// <summary>The built-in strings of one identifier set.</summary>
    public abstract class XtraLocalizer<T> where T : struct
    {
        public abstract string GetLocalizedString(T id);
    }

    /// <summary>Strings read from a resource manager; a missing one comes from the embedded localizer.</summary>
    public abstract class XtraResXLocalizer<T> : XtraLocalizer<T> where T : struct
    {
        readonly XtraLocalizer<T> embedded;
        ResourceManager manager;
        protected XtraResXLocalizer(XtraLocalizer<T> embeddedLocalizer) { embedded = embeddedLocalizer; }
        protected abstract ResourceManager CreateResourceManagerCore();
        public override string GetLocalizedString(T id)
        {
            string value = null;
            try { value = (manager ?? (manager = CreateResourceManagerCore()))?.GetString(typeof(T).Name + "." + id); }
            catch (MissingManifestResourceException) { }
            return value ?? embedded?.GetLocalizedString(id) ?? id.ToString();
        }
    }
}
