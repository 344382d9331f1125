/*
 * Marker attribute with no data, for classes and structs only.
 */
using System;

namespace Daldevel.Roslyn.Attributes
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    internal class GenerateIsEmptyAttribute : Attribute
    {

    }
}
