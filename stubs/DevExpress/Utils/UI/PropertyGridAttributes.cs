// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Attributes the designer's property grid reads (a property's tab, the property a wrapper stands for) and its strings.
using System;

namespace DevExpress.Utils.UI
{
    /// <summary>Puts a property on a named tab of the office-view property grid.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyGridTabAttribute : Attribute
    {
        public PropertyGridTabAttribute(string tab) { Tab = tab; }
        public string Tab { get; }
        public bool ShowRootProperty { get; set; }
    }

    /// <summary>The name of the property a wrapping descriptor stands for.</summary>
    public class OriginalPropertyAttribute : Attribute
    {
        public OriginalPropertyAttribute(string name) { Name = name; }
        public string Name { get; }
    }
}

namespace DevExpress.Utils.UI.Localization
{
    public enum UtilsUIStringId { CmdConfigureLayout, CmdShowFavoriteFields, CmdCategories, CmdAlphabetical }

    /// <summary>The stand-in carries no translations: a string is its identifier's name.</summary>
    public static class UtilsUIStringIdExtensions
    {
        public static string GetString(this UtilsUIStringId id) => id.ToString();
    }
}
