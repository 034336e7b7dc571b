// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
namespace DevExpress.Utils
{
    public static class DefaultBooleanExtensions
    {
        /// <summary>True or False as such; Default gives the value passed for it.</summary>
        public static bool ToBoolean(this DefaultBoolean value, bool defaultValue)
            => value == DefaultBoolean.Default ? defaultValue : value == DefaultBoolean.True;
    }
}
