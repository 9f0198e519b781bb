namespace Dorvania.DataContracts.Validation
{
    using System.Linq;
    using System.Collections.Generic;

    /// <summary>
    /// Helper methods for performing validation of objects
    /// </summary>
    public static class Validation
    {
        /// <summary>
        /// Merge multiple ValidationResult into a single result
        /// </summary>
        /// <param name="result">Base validation result</param>
        /// <param name="validation">Validation results to merge</param>
        /// <returns>Aggregated validation result</returns>
        public static ValidationResult Merge(this ValidationResult result, IEnumerable<ValidationResult> validation)
            => validation.Aggregate(result, (one, two) => one.Merge(two));

        /// <summary>
        /// Merge multiple ValidationResult into a single result
        /// </summary>
        /// <param name="result">Base validation result</param>
        /// <param name="validation">Validation results to merge</param>
        /// <returns>Aggregated validation result</returns>
        public static ValidationResult<T> Merge<T>(this ValidationResult<T> result, params ValidationResult[] validation)
             where T : IValidator
            => validation.Aggregate(result, (one, two) => one.Merge(two));

        /// <summary>
        /// Merge multiple ValidationResult into a single result
        /// </summary>
        /// <param name="result">Base validation result</param>
        /// <param name="validation">Validation results to merge</param>
        /// <returns>Aggregated validation result</returns>
        public static ValidationResult Merge<T>(this ValidationResult result, IEnumerable<ValidationResult<T>> validation)
             where T : IValidator
            => validation.Aggregate(result, (one, two) => one.Merge(two));

        /// <summary>
        /// Merge multiple ValidationResult into a single result
        /// </summary>
        /// <param name="result">Base validation result</param>
        /// <param name="validation">Validation results to merge</param>
        /// <returns>Aggregated validation result</returns>
        public static ValidationResult Merge<T>(this ValidationResult result, params ValidationResult<T>[] validation)
             where T : IValidator
            => Merge(result, validation.AsEnumerable()) ?? result;

        /// <summary>
        /// Merge multiple ValidationResult into a single result
        /// </summary>
        /// <param name="validation">Validation results to merge</param>
        /// <returns>Aggregated validation result</returns>
        public static ValidationResult Merge(params ValidationResult[] validation)
            => Merge(new ValidationResult(), validation.AsEnumerable());

        /// <summary>
        /// Execute multiple validations and aggregate the results
        /// </summary>
        /// <param name="data"></param>
        /// <param name="validators"></param>
        /// <returns></returns>
        public static ValidationResult Merge(object data, params IValidator[] validators)
            => Merge(data, validators.AsEnumerable());

        /// <summary>
        /// Execute multiple validations and aggregate the results
        /// </summary>
        /// <param name="data"></param>
        /// <param name="validators"></param>
        /// <returns></returns>
        public static ValidationResult Merge<T>(T data, params IValidator<T>[] validators)
            => Merge(data, validators.AsEnumerable());

        /// <summary>
        /// Execute multiple validations and aggregate the results
        /// </summary>
        /// <param name="data"></param>
        /// <param name="validators"></param>
        /// <returns></returns>
        public static ValidationResult Merge(object data, IEnumerable<IValidator> validators)
            => Merge(new ValidationResult(), data, validators);

        /// <summary>
        /// Execute multiple validations and aggregate the results
        /// </summary>
        /// <param name="data"></param>
        /// <param name="validators"></param>
        /// <returns></returns>
        public static ValidationResult Merge<T>(T data, IEnumerable<IValidator<T>> validators)
            => Merge(new ValidationResult(), data, validators);

        /// <summary>
        /// Execute multiple validations and aggregate the results
        /// </summary>
        /// <param name="result">Base validation result</param>
        /// <param name="data"></param>
        /// <param name="validators"></param>
        /// <returns></returns>
        public static ValidationResult Merge(this ValidationResult result, object data, params IValidator[] validators)
            => Merge(result, data, validators.AsEnumerable());

        /// <summary>
        /// Execute multiple validations and aggregate the results
        /// </summary>
        /// <param name="result">Base validation result</param>
        /// <param name="data"></param>
        /// <param name="validators"></param>
        /// <returns></returns>
        public static ValidationResult Merge<T>(this ValidationResult result, T data, params IValidator<T>[] validators)
             => Merge(result, data, validators.AsEnumerable());

        /// <summary>
        /// Execute multiple validations and aggregate the results
        /// </summary>
        /// <param name="result">Base validation result</param>
        /// <param name="data"></param>
        /// <param name="validators"></param>
        /// <returns></returns>
        public static ValidationResult Merge(this ValidationResult result, object data, IEnumerable<IValidator> validators)
            => validators.Aggregate(result, (current, validator) => current.Merge(validator.Validate(in data)));

        /// <summary>
        /// Execute multiple validations and aggregate the results
        /// </summary>
        /// <param name="result">Base validation result</param>
        /// <param name="data"></param>
        /// <param name="validators"></param>
        /// <returns></returns>
        public static ValidationResult Merge<T>(this ValidationResult result, T data, IEnumerable<IValidator<T>> validators)
            => validators.Aggregate(result, (current, validator) => current.Merge(validator.Validate(in data)));
    }
}
