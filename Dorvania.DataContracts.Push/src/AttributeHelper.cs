/*
 * Reads the FieldNameAttribute and DescriptionAttribute values off a field or a type and returns
 * them as a pair. The field and type overloads collect the member's own attributes, without
 * inherited ones, and hand them to the array overload, which does the matching.
 */
using Dorvania.Infrastructure.Serialization;
using System;
using System.ComponentModel;
using System.Reflection;

namespace Dorvania.DataContracts.Push
{
    internal static class AttributeHelper
    {
        internal static (string FieldName, string? Description) GetFieldNameAndDescription(FieldInfo field)
        {
            return GetFieldNameAndDescription(field.GetCustomAttributes(false));
        }

        internal static (string FieldName, string? Description) GetFieldNameAndDescription(Type type)
        {
            return GetFieldNameAndDescription(type.GetCustomAttributes(false));
        }

        internal static (string FieldName, string? Description) GetFieldNameAndDescription(object[] attributes)
        {
            DescriptionAttribute? description = null;
            FieldNameAttribute? fieldName = null;

            // Scans every attribute. When one kind appears more than once, the last one in the
            // array wins, and each tuple element is null when its attribute is absent.
            foreach (object attr in attributes)
            {
                if (attr is DescriptionAttribute descriptionAttribute)
                {
                    description = descriptionAttribute;
                }
                if (attr is FieldNameAttribute fieldNameAttribute)
                {
                    fieldName = fieldNameAttribute;
                }
            }

            return (fieldName?.FieldName, description?.Description);
        }
    }
}
