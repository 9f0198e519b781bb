/*
 * Builds field-level messages for a ValidationResult<TValidator> and records them through its
 * identifier-taking AddError and AddWarning, so ValidatorName comes from the result's validator
 * factory rather than from the data type. Each public overload reads typeof(TDataType).Name and
 * forms a plain, nested (a.b) or collection (a[i].b) field path. BuildValidationMessage then
 * returns an item id and message pair, and overloads without a reason pass IsInvalid. The result
 * is mutated in place and returned for chaining. It must come from the public constructor, because
 * the shared Empty instance has no factory and read-only lists.
 */
namespace Dorvania.DataContracts.Validation
{
    using System.Text;

    /// <summary>
    /// Extensions methods to ValidationResult
    /// </summary>
    public static class ValidationResultValidatorExtensions
    {
        /// <summary>
        /// Same text as ValidationResultExtensions.IsInvalid, used as the reason when none is
        /// given.
        /// </summary>
        internal const string IsInvalid = "is invalid";

        public static ValidationResult<TValidator> AddFieldError<TDataType, TValidator>(this ValidationResult<TValidator> validation, string fieldName)
            where TValidator : IValidator
        {
            var dataTypeName = typeof(TDataType).Name;
            // The id half is discarded because it equals fieldName. The raw fieldName is then
            // passed as the item id and ToString is called on it, so a null fieldName throws.
            var (_, message) = BuildValidationMessage(dataTypeName, fieldName, IsInvalid);

            // With two string arguments this binds to the generic AddError<TIdentifier>, whose
            // exact string parameter beats the params object[] format overload. The message is
            // therefore not run through string.Format, and braces in it stay literal.
            return validation.AddError(fieldName, message);
        }

        public static ValidationResult<TValidator> AddFieldErrorForNestedField<TDataType, TValidator>(this ValidationResult<TValidator> validation, string fieldName, string innerFieldName)
            where TValidator : IValidator
        {
            var dataTypeName = typeof(TDataType).Name;
            // Here the id is the composed path, so Address and Zip give Address.Zip, which is
            // never null.
            var (itemId, message) = BuildValidationMessage(dataTypeName, NestedObjectFieldName(fieldName, innerFieldName), IsInvalid);

            return validation.AddError(itemId, message);
        }

        public static ValidationResult<TValidator> AddFieldErrorForCollectionItem<TDataType, TValidator>(this ValidationResult<TValidator> validation, string fieldName, int index, string innerFieldName)
            where TValidator : IValidator
        {
            var dataTypeName = typeof(TDataType).Name;
            // With TValidator OrderValidator and TDataType Order, ValidatorName becomes Order.
            // Lines, 0 and Sku give ItemId Lines[0].Sku and the message "Failed to push to Order
            // as Lines[0].Sku is invalid".
            var (itemId, message) = BuildValidationMessage(dataTypeName, CollectionFieldName(fieldName, index, innerFieldName), IsInvalid);

            return validation.AddError(itemId, message);
        }

        public static ValidationResult<TValidator> AddFieldError<TDataType, TValidator>(this ValidationResult<TValidator> validation, string fieldName, string reason)
            where TValidator : IValidator
        {
            var dataTypeName = typeof(TDataType).Name;
            // A whitespace-only reason adds nothing to the message. A whitespace-only fieldName
            // drops the "as" part but is still stored as the item id.
            var (_, message) = BuildValidationMessage(dataTypeName, fieldName, reason);

            return validation.AddError(fieldName, message);
        }

        public static ValidationResult<TValidator> AddFieldErrorForNestedField<TDataType, TValidator>(this ValidationResult<TValidator> validation, string fieldName, string innerFieldName, string reason)
            where TValidator : IValidator
        {
            var dataTypeName = typeof(TDataType).Name;
            var (itemId, message) = BuildValidationMessage(dataTypeName, NestedObjectFieldName(fieldName, innerFieldName), reason);

            return validation.AddError(itemId, message);
        }

        public static ValidationResult<TValidator> AddFieldErrorForCollectionItem<TDataType, TValidator>(this ValidationResult<TValidator> validation, string fieldName, int index, string innerFieldName, string reason)
            where TValidator : IValidator
        {
            var dataTypeName = typeof(TDataType).Name;
            var (itemId, message) = BuildValidationMessage(dataTypeName, CollectionFieldName(fieldName, index, innerFieldName), reason);

            return validation.AddError(itemId, message);
        }

        /// <summary>
        /// The warning overloads repeat the error logic one for one and append to Warnings through
        /// the same factory, leaving HasErrors untouched.
        /// </summary>
        public static ValidationResult<TValidator> AddFieldWarning<TDataType, TValidator>(this ValidationResult<TValidator> validation, string fieldName)
            where TValidator : IValidator
        {
            var dataTypeName = typeof(TDataType).Name;
            var (_, message) = BuildValidationMessage(dataTypeName, fieldName, IsInvalid);

            return validation.AddWarning(fieldName, message);
        }

        public static ValidationResult<TValidator> AddFieldWarningForNestedField<TDataType, TValidator>(this ValidationResult<TValidator> validation, string fieldName, string innerFieldName)
            where TValidator : IValidator
        {
            var dataTypeName = typeof(TDataType).Name;
            var (itemId, message) = BuildValidationMessage(dataTypeName, NestedObjectFieldName(fieldName, innerFieldName), IsInvalid);

            return validation.AddWarning(itemId, message);
        }

        public static ValidationResult<TValidator> AddFieldWarningForCollectionItem<TDataType, TValidator>(this ValidationResult<TValidator> validation, string fieldName, int index, string innerFieldName)
            where TValidator : IValidator
        {
            var dataTypeName = typeof(TDataType).Name;
            var (itemId, message) = BuildValidationMessage(dataTypeName, CollectionFieldName(fieldName, index, innerFieldName), IsInvalid);

            return validation.AddWarning(itemId, message);
        }

        public static ValidationResult<TValidator> AddFieldWarning<TDataType, TValidator>(this ValidationResult<TValidator> validation, string fieldName, string reason)
            where TValidator : IValidator
        {
            var dataTypeName = typeof(TDataType).Name;
            var (_, message) = BuildValidationMessage(dataTypeName, fieldName, reason);

            return validation.AddWarning(fieldName, message);
        }

        public static ValidationResult<TValidator> AddFieldWarningForNestedField<TDataType, TValidator>(this ValidationResult<TValidator> validation, string fieldName, string innerFieldName, string reason)
            where TValidator : IValidator
        {
            var dataTypeName = typeof(TDataType).Name;
            var (itemId, message) = BuildValidationMessage(dataTypeName, NestedObjectFieldName(fieldName, innerFieldName), reason);

            return validation.AddWarning(itemId, message);
        }

        public static ValidationResult<TValidator> AddFieldWarningForCollectionItem<TDataType, TValidator>(this ValidationResult<TValidator> validation, string fieldName, int index, string innerFieldName, string reason)
            where TValidator : IValidator
        {
            var dataTypeName = typeof(TDataType).Name;
            var (itemId, message) = BuildValidationMessage(dataTypeName, CollectionFieldName(fieldName, index, innerFieldName), reason);

            return validation.AddWarning(itemId, message);
        }

        /// <summary>
        /// Lines, 2 and Qty give Lines[2].Qty; a null innerFieldName leaves Lines[2].
        /// </summary>
        internal static string CollectionFieldName(string propertyName, int index, string innerFieldName)
        {
            return string.Format("{0}[{1}].{2}", propertyName, index, innerFieldName);
        }

        internal static string NestedObjectFieldName(string propertyName, string innerFieldName)
        {
            return propertyName + "." + innerFieldName;
        }

        /// <summary>
        /// The field path comes back unchanged as the first element so callers can use it as the
        /// item id. The type name is always written, while the field and reason are each appended
        /// only when not null or whitespace, so Order, "" and "missing" give ("", "Failed to push
        /// to Order missing").
        /// </summary>
        internal static (string, string) BuildValidationMessage(string dataTypeName, string fieldName, string reason)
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
            return (fieldName, errorMessage.ToString());
        }
    }
}
