using System;

namespace Daldevel.Roslyn.Attributes
{
    /// <summary>
    /// Place the attribute on a class or struct to generate a `DeepClone` function inside the type.
    /// Add the `DeepCloneIgnore` attribute to any property to exclude it from the generated function
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    internal class GenerateDeepCloneAttribute : Attribute
    {
    }
}
