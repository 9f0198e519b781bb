using System;

namespace Dorvania.DataContracts.Infrastructure
{
    /// <summary>
    /// Marks the enum value taken when none is given.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class DefaultValueAttribute : Attribute
    {
    }
}
