/*
 * Property attribute holding one integer priority, set in the constructor and read-only after
 * that.
 */
using System;

namespace Daldevel.Roslyn.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    internal class IsEmptyPriorityAttribute : Attribute
    {
        public int Priority { get; }

        public IsEmptyPriorityAttribute(int priority)
        {
            Priority = priority;
        }
    }    
}
