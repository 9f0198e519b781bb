namespace Dorvania.DataContracts.Validation
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// A representation of an issue encountered during validation
    /// </summary>
    [DataContract]
    public class ValidationItem
    {
        public ValidationItem()
        {
        }

        public ValidationItem(String itemId, String message, String validatorName)
        {
            ItemId = itemId;
            Message = message;
            ValidatorName = validatorName;
        }

        /// <summary>
        /// Id of the item that triggered this issue
        /// </summary>
        [DataMember(Order = 1)]
        public String ItemId { get; set; }

        /// <summary>
        /// Human readable issue detail
        /// </summary>
        [DataMember(Order = 2)]
        public String Message { get; set; }

        /// <summary>
        /// Name of the validator that raised this issue
        /// </summary>
        [DataMember(Order = 3)]
        public String ValidatorName { get; set; }

        /// <summary>
        /// The item id is always empty, and the validator name comes from the throwing method's
        /// name, which is null when the exception carries no target site.
        /// </summary>
        public static ValidationItem Exception(Exception ex) => 
            new ValidationItem(string.Empty, "Exception during validation: " + ex.Message, ex.TargetSite?.Name);

        /// <summary>
        /// The validator name is computed once here and captured by the returned delegate, so every
        /// item it makes shares that name.
        /// </summary>
        public static ValidationFactory Factory<TValidator>()
        {
            var validatorName = GetValidatorNameWithoutGenericArity<TValidator>();

            return (message, itemId) => new ValidationItem(itemId, message, validatorName);
        }

        /// <summary>
        /// Strips every "Validator" occurrence and then any generic arity suffix, e.g.
        /// "RangeValidator`1" becomes "Range".
        /// </summary>
        public static string GetValidatorNameWithoutGenericArity<TValidator>()
        {
            var name = typeof(TValidator).Name.Replace("Validator", "");
            // The arity marker appears only on generic type names, so a non-generic name is
            // returned whole.
            var pos = name.IndexOf('`');

            return pos == -1
                ? name
                : name.Substring(0, pos);

        }
    }
}
