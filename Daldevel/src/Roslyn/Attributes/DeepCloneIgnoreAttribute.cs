/*
 * Marker attribute with no data, allowed on properties only.
 */
using System;

namespace Daldevel.Roslyn.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    internal class DeepCloneIgnoreAttribute : Attribute
    {

    }
}
