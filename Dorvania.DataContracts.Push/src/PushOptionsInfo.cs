/*
 * Reads display metadata for a model type or one of its public properties by reflection and
 * classifies the property's type as an OptionType. The nested overloads resolve the outer
 * property's type, and in one overload its element type, then hand off to the single-property
 * lookup. That lookup unwraps Nullable, classifies through GetOptionType and ByTypeCode, and for
 * collections records the element type as ActualType. Display names and descriptions come from
 * AttributeHelper and fall back to the property or type name; unsupported property types raise
 * ArgumentException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Dorvania.DataContracts.Push
{
    public class PushOptionsInfo
    {
        /// <summary>
        /// Instances come only from the Get overloads; FieldName is null when the info describes a
        /// whole type.
        /// </summary>
        internal PushOptionsInfo(string fieldName, string displayName, string description, OptionType type,
            Type actualType)
        {
            FieldName = fieldName;
            DisplayName = displayName;
            Description = description;
            OptionType = type;
            ActualType = actualType;
        }

        public string FieldName { get; }
        public string DisplayName { get; }
        public string Description { get; }
        public OptionType OptionType { get; }

        /// <summary>
        /// Holds the model type itself, or for a collection property its element type rather than
        /// the collection type.
        /// </summary>
        internal Type ActualType { get; }

        /// <summary>
        /// Get annotated class definition via reflection
        /// </summary>
        /// <exception cref="ArgumentException"></exception>
        public static PushOptionsInfo Get<TBase>() => Get(typeof(TBase));

        /// <summary>
        /// Get annotated class definition via reflection
        /// </summary>
        /// <exception cref="ArgumentException"></exception>
        internal static PushOptionsInfo Get(Type type)
        {
            (string name, string description) = AttributeHelper.GetFieldNameAndDescription(type);

            // Falls back to the CLR type name when no attribute supplies one; the description may
            // stay null here, unlike in the property lookup.
            return new PushOptionsInfo(null, name ?? type.Name, description, OptionType.Object, type);
        }

        /// <summary>
        /// Gets annotated class definition for a property via reflection
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public static PushOptionsInfo Get<TBase>(string fieldName) => Get(typeof(TBase), fieldName);

        /// <summary>
        /// Gets annotated class definition for a property via reflection
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ArgumentException"></exception>
        internal static PushOptionsInfo Get(Type type, string fieldName)
        {
            // Whitespace-only names are rejected as well as null or empty ones.
            if (string.IsNullOrWhiteSpace(fieldName))
            {
                throw new ArgumentNullException(nameof(fieldName), "You must specify a field name for the property lookup");
            }

            // Only public instance properties match, and matching is case-sensitive, so a static,
            // non-public or differently cased name leads to the exception below.
            var propertyInfo = type.GetProperty(fieldName, BindingFlags.Instance | BindingFlags.Public);
            if (propertyInfo == null)
            {
                throw new ArgumentException("You must specify a valid field", nameof(fieldName));
            }

            Type propertyType = propertyInfo.PropertyType;
            // Unwraps Nullable<T>: int? has TypeCode Object and would otherwise be classed as
            // Object instead of Number.
            var nullableType = Nullable.GetUnderlyingType(propertyType);
            if (nullableType != null)
            {
                propertyType = nullableType;
            }

            OptionType optionType = GetOptionType(propertyType);
            if (optionType == OptionType.Array)
            {
                // For arrays the element type is used, otherwise the first generic argument, e.g.
                // Order[] and List<Order> both give Order.
                propertyType = propertyType.GetElementType() ?? propertyType.GenericTypeArguments.First();
            }

            object[] customAttributes = propertyInfo?.GetCustomAttributes(false);
            if (customAttributes == null)
            {
                throw new ArgumentException("You must specify a valid field", nameof(fieldName));
            }

            // A property with no attributes at all uses its own name as display name and an empty
            // description.
            if (!customAttributes.Any())
            {
                return new PushOptionsInfo(fieldName, fieldName, string.Empty, optionType, propertyType);
            }

            (string name, string description) = AttributeHelper.GetFieldNameAndDescription(customAttributes);

            // Either attribute value may be missing; the name falls back to the field name and the
            // description to an empty string, so property-level info never carries a null
            // description.
            return new PushOptionsInfo(fieldName, name ?? fieldName, description ?? string.Empty, optionType, propertyType);
        }

        /// <summary>
        /// Get annotated class definition via reflection
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public static PushOptionsInfo Get<TBase>(string fieldName, string nestedFieldName) => Get(typeof(TBase), fieldName, nestedFieldName);

        /// <summary>
        /// Get annotated class definition via reflection
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public static PushOptionsInfo Get(Type type, string fieldName, string nestedFieldName)
        {
            if (string.IsNullOrWhiteSpace(fieldName))
            {
                throw new ArgumentNullException(nameof(fieldName), "You must specify a field name for the lookup");
            }

            if (string.IsNullOrWhiteSpace(nestedFieldName))
            {
                throw new ArgumentNullException(nameof(nestedFieldName), "You must specify a nested field name for the lookup");
            }

            // The outer property follows the same public-instance rule, and its declared type
            // becomes the type searched for the nested name.
            Type nextType = type.GetProperty(fieldName, BindingFlags.Instance | BindingFlags.Public)?.PropertyType;
            // IsPrimitive rejects types such as int, bool and double, but string, decimal and
            // DateTime are not primitive and pass here; they only fail if they lack the nested
            // property.
            if (nextType == null || nextType.IsPrimitive)
            {
                throw new ArgumentException("You must specify a nested field with valid complex type", "nestedType");
            }

            // The property type is passed as declared; the overload that takes an OptionType is
            // the one that steps into collection elements.
            return Get(nextType, nestedFieldName);
        }

        public static PushOptionsInfo Get<TBase>(string fieldName, OptionType fieldType, string nestedFieldName) => Get(typeof(TBase), fieldName, fieldType, nestedFieldName);

        public static PushOptionsInfo Get(Type type, string fieldName, OptionType fieldType, string nestedFieldName)
        {
            if (string.IsNullOrWhiteSpace(fieldName))
            {
                throw new ArgumentNullException(nameof(fieldName), "You must specify a field name for the lookup");
            }

            if (string.IsNullOrWhiteSpace(nestedFieldName))
            {
                throw new ArgumentNullException(nameof(nestedFieldName), "You must specify a nested field name for the lookup");
            }

            Type nextType = type.GetProperty(fieldName, BindingFlags.Instance | BindingFlags.Public)?.PropertyType;
            if (nextType == null || nextType.IsPrimitive)
            {
                throw new ArgumentException("You must specify a nested field with valid complex type", "nestedType");
            }

            // The caller states that the field is a collection, so the nested name is looked up on
            // the element type, e.g. a List<Line> property searches Line.
            if (fieldType == OptionType.Array)
            {
                nextType = nextType.GetElementType() ?? nextType.GenericTypeArguments.First();
            }
            
            return Get(nextType, nestedFieldName);
        }

        /// <summary>
        /// Order matters: string is checked before the collection test because it implements
        /// IEnumerable, and DateTimeOffset is special-cased because its TypeCode is Object.
        /// </summary>
        private static OptionType GetOptionType(Type type)
        {
            if (type == typeof(string))
            {
                return OptionType.String;
            }

            if (type == typeof(DateTimeOffset))
            {
                return OptionType.DateTime;
            }

            // Any type implementing the non-generic IEnumerable or ICollection, such as List<T> or
            // a dictionary, counts as Array.
            if (type.IsArray || type.GetInterface("IEnumerable") != null || type.GetInterface("ICollection") != null)
            {
                return OptionType.Array;
            }

            // An enum's TypeCode is that of its underlying integer, so without this check enums
            // would become Number rather than String.
            if (type.IsEnum)
            {
                return OptionType.String;
            }

            var typeResult = ByTypeCode(type);
            if (typeResult == null)
            {
                throw new ArgumentException($"Property type ({type.Name}) not supported by options builder");
            }

            return typeResult.Value;
        }

        private static OptionType? ByTypeCode(Type type)
        {
            // Every CLR numeric type becomes Number, Char joins String, and TypeCode.Object covers
            // all other classes and structs, e.g. Guid or a nested model both become Object.
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Single:
                case TypeCode.Decimal:
                case TypeCode.Double:
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                    return OptionType.Number;
                case TypeCode.Boolean:
                    return OptionType.Boolean;
                case TypeCode.Char:
                case TypeCode.String:
                    return OptionType.String;
                case TypeCode.DateTime:
                    return OptionType.DateTime;
                case TypeCode.Object:
                    return OptionType.Object;
            }

            // Only TypeCode.Empty and DBNull reach here, which makes GetOptionType throw.
            return null;
        }
    }
}
