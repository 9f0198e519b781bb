/*
 * Tags a class or struct with an integer order paired with a type. One target may carry several
 * such tags, and derived types inherit them.
 */
namespace Dorvania.Infrastructure.Serialization
{
    using System;

    [AttributeUsage(
        AttributeTargets.Class |
        AttributeTargets.Struct,
        Inherited = true,
        AllowMultiple = true)]
    public sealed class DataContractKnownTypeAttribute : Attribute
    {
        public int Order { get; }
        public Type Type { get; }
        
        public DataContractKnownTypeAttribute(int order, Type type)
        {
            Order = order;
            Type = type;
        }
    }
}
