/*
 * Turns a failed field of a data type into a ValidationItem and appends it to a ValidationResult
 * as an error or a warning. Each public overload names the type by typeof(TDataType).Name and
 * shapes the field path as plain, nested (a.b) or collection item (a[i].b). It hands these and a
 * reason to BuildValidationMessage, and overloads without a reason use IsInvalid. The item goes
 * through the base AddError or AddWarning, which mutates and returns the same instance, so the
 * target needs writable lists; the shared Empty result's read-only collections reject Add.
 */
namespace Dorvania.DataContracts.Validation
{
    using System.Text;

    /// <summary>
    /// Extensions methods to ValidationResult
    /// </summary>
    public static class ValidationResultExtensions
    {
        /// <summary>
        /// Default reason for overloads that take none, appended after the field path, as in
        /// "Failed to push to Order as Total is invalid".
        /// </summary>
        internal const string IsInvalid = "is invalid";

        /// <summary>
        /// ItemId becomes fieldName and ValidatorName the bare CLR type name, so a generic
        /// TDataType such as List&lt;int&gt; shows up as List`1.
        /// </summary>
        public static ValidationResult AddFieldError<TDataType>(this ValidationResult validation, string fieldName)
        {
            var dataTypeName = typeof(TDataType).Name;
            return validation.AddError(BuildValidationMessage(dataTypeName, fieldName, IsInvalid));
        }

        public static ValidationResult AddFieldErrorForNestedField<TDataType>(this ValidationResult validation, string fieldName, string innerFieldName)
        {
            var dataTypeName = typeof(TDataType).Name;
            return validation.AddError(BuildValidationMessage(dataTypeName, NestedObjectFieldName(fieldName, innerFieldName), IsInvalid));
        }

        /// <summary>
        /// With TDataType Order, fieldName Lines, index 3 and innerFieldName Qty give ItemId
        /// Lines[3].Qty and the message "Failed to push to Order as Lines[3].Qty is invalid".
        /// </summary>
        public static ValidationResult AddFieldErrorForCollectionItem<TDataType>(this ValidationResult validation, string fieldName, int index, string innerFieldName)
        {
            var dataTypeName = typeof(TDataType).Name;
            return validation.AddError(BuildValidationMessage(dataTypeName, CollectionFieldName(fieldName, index, innerFieldName), IsInvalid));
        }

        /// <summary>
        /// A null or whitespace reason is dropped, so the message ends at the field path.
        /// </summary>
        public static ValidationResult AddFieldError<TDataType>(this ValidationResult validation, string fieldName, string reason)
        {
            var dataTypeName = typeof(TDataType).Name;
            return validation.AddError(BuildValidationMessage(dataTypeName, fieldName, reason));
        }

        public static ValidationResult AddFieldErrorForNestedField<TDataType>(this ValidationResult validation, string fieldName, string innerFieldName, string reason)
        {
            var dataTypeName = typeof(TDataType).Name;
            return validation.AddError(BuildValidationMessage(dataTypeName, NestedObjectFieldName(fieldName, innerFieldName), reason));
        }

        public static ValidationResult AddFieldErrorForCollectionItem<TDataType>(this ValidationResult validation, string fieldName, int index, string innerFieldName, string reason)
        {
            var dataTypeName = typeof(TDataType).Name;
            return validation.AddError(BuildValidationMessage(dataTypeName, CollectionFieldName(fieldName, index, innerFieldName), reason));
        }

        /// <summary>
        /// The warning overloads mirror the error ones and differ only in landing in Warnings, so
        /// HasErrors is unaffected.
        /// </summary>
        public static ValidationResult AddFieldWarning<TDataType>(this ValidationResult validation, string fieldName)
        {
            var dataTypeName = typeof(TDataType).Name;
            return validation.AddWarning(BuildValidationMessage(dataTypeName, fieldName, IsInvalid));
        }

        public static ValidationResult AddFieldWarningForNestedField<TDataType>(this ValidationResult validation, string fieldName, string innerFieldName)
        {
            var dataTypeName = typeof(TDataType).Name;
            return validation.AddWarning(BuildValidationMessage(dataTypeName, NestedObjectFieldName(fieldName, innerFieldName), IsInvalid));
        }

        public static ValidationResult AddFieldWarningForCollectionItem<TDataType>(this ValidationResult validation, string fieldName, int index, string innerFieldName)
        {
            var dataTypeName = typeof(TDataType).Name;
            return validation.AddWarning(BuildValidationMessage(dataTypeName, CollectionFieldName(fieldName, index, innerFieldName), IsInvalid));
        }

        public static ValidationResult AddFieldWarning<TDataType>(this ValidationResult validation, string fieldName, string reason)
        {
            var dataTypeName = typeof(TDataType).Name;
            return validation.AddWarning(BuildValidationMessage(dataTypeName, fieldName, reason));
        }

        public static ValidationResult AddFieldWarningForNestedField<TDataType>(this ValidationResult validation, string fieldName, string innerFieldName, string reason)
        {
            var dataTypeName = typeof(TDataType).Name;
            return validation.AddWarning(BuildValidationMessage(dataTypeName, NestedObjectFieldName(fieldName, innerFieldName), reason));
        }

        public static ValidationResult AddFieldWarningForCollectionItem<TDataType>(this ValidationResult validation, string fieldName, int index, string innerFieldName, string reason)
        {
            var dataTypeName = typeof(TDataType).Name;
            return validation.AddWarning(BuildValidationMessage(dataTypeName, CollectionFieldName(fieldName, index, innerFieldName), reason));
        }

        /// <summary>
        /// Lines, 2 and Qty give Lines[2].Qty; a null innerFieldName formats as empty and leaves a
        /// trailing dot, Lines[2].
        /// </summary>
        internal static string CollectionFieldName(string propertyName, int index, string innerFieldName)
        {
            return string.Format("{0}[{1}].{2}", propertyName, index, innerFieldName);
        }
        /// <summary>
        /// Null parts concatenate as empty strings, so the result always contains the dot and is
        /// never null or whitespace.
        /// </summary>
        internal static string NestedObjectFieldName(string propertyName, string innerFieldName)
        {
            return propertyName + "." + innerFieldName;
        }
        /// <summary>
        /// The type name is always written, while the field and reason are each appended only when
        /// not null or whitespace. For example, fieldName "" and reason "bad" give "Failed to push
        /// to Order bad" with an empty ItemId.
        /// </summary>
        internal static ValidationItem BuildValidationMessage(string dataTypeName, string fieldName, string reason)
        {
            var errorMessage = new StringBuilder();
            errorMessage.Append("Failed to push to " + dataTypeName);
            if (!string.IsNullOrWhiteSpace(fieldName))
            {
                errorMessage.Append(" as " + fieldName);
            }
            if (!string.IsNullOrWhiteSpace(reason))
            {
                errorMessage.Append(" " + reason);
            }
            // The ValidatorName slot carries the data type name, unlike items built through
            // ValidationResult<TValidator>, whose factory supplies a validator-derived name.
            return new ValidationItem(fieldName, errorMessage.ToString(), dataTypeName);
        }
    }
}
