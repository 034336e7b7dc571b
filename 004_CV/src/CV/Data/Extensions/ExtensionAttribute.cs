/*
 * Marker attribute with no members, allowed on assemblies, classes and methods.
 */
using System;

namespace CV.Data.Extensions
{
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Method)]
    public sealed class ExtensionAttribute : Attribute
    {
    }
}
