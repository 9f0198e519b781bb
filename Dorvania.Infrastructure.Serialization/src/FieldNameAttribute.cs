/*
 * Attaches one string field name to any kind of code element; a single element may carry at most
 * one.
 */
namespace Dorvania.Infrastructure.Serialization
{
    using System;
    
    [AttributeUsage(
        AttributeTargets.All,
        AllowMultiple = false)]
    public sealed class FieldNameAttribute : Attribute
    {
        public string FieldName { get; }

        public FieldNameAttribute(string fieldName)
        {
            FieldName = fieldName;
        }
    }
}
