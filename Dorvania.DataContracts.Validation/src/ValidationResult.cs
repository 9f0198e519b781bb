namespace Dorvania.DataContracts.Validation
{
    using System.Linq;
    using System.Collections.Generic;
    using Dorvania.Infrastructure.Serialization;
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;

    /// <summary>
    /// The result of performing a validation operation
    /// </summary>
    [DataContract]
    [DataContractKnownType(1000, typeof(ValidationResult<>))]
    public class ValidationResult
    {
        /// <summary>
        /// An immutable instance gets read-only, empty lists, so any Add on it throws; a mutable
        /// call with false leaves both collections null.
        /// </summary>
        protected internal ValidationResult(bool immutable)
        {
            if (immutable)
            {
                // Empty relies on this path, so the shared static instance can never be changed by
                // a caller.
                Errors = new ReadOnlyCollection<ValidationItem>(new List<ValidationItem>());
                Warnings = new ReadOnlyCollection<ValidationItem>(new List<ValidationItem>());
            }
        }

        /// <summary>
        /// Passing default for both lists makes the other constructor create fresh empty lists, so
        /// each new result owns its own collections.
        /// </summary>
        public ValidationResult()
            : this(default, default)
        {
        }

        /// <summary>
        /// Null lists are replaced with new empty ones, which keeps Errors and Warnings non-null
        /// for HasErrors, HasWarnings and Merge.
        /// </summary>
        protected internal ValidationResult(List<ValidationItem> errors, List<ValidationItem> warnings)
        {
            // A non-null list is kept by reference, not copied, so later additions through this
            // result change the caller's list.
            Errors = errors ?? new List<ValidationItem>();
            Warnings = warnings ?? new List<ValidationItem>();
        }

        /// <summary>
        /// Derived flags are left out of the contract, so they are recomputed from the collections
        /// after deserialization.
        /// </summary>
        [IgnoreDataMember]
        public bool HasErrors => Errors.Count > 0;

        [IgnoreDataMember]
        public bool HasWarnings => Warnings.Count > 0;

        /// <summary>
        /// Errors that occurred during validation
        /// </summary>
        [DataMember(Order = 1)]
        public ICollection<ValidationItem> Errors { get; set; }

        /// <summary>
        /// Warnings that occurred during validation
        /// </summary>
        [DataMember(Order = 2)]
        public ICollection<ValidationItem> Warnings { get; set; }

        /// <summary>
        /// Add an error item for of this particular validation result
        /// </summary>
        /// <param name="issue">Validation to add</param>
        /// <returns>Current object, to enable chaining</returns>
        public ValidationResult AddError(ValidationItem issue)
        {
            // This mutates the current instance, unlike Merge, which always builds a new result;
            // calling it on Empty throws because the list is read-only.
            Errors.Add(issue);
            return this;
        }

        /// <summary>
        /// Add an error of this particular validation result if specified condition is true
        /// </summary>
        /// <param name="condition">Condition under which the error is added</param>
        /// <param name="issue">Validation to add</param>
        /// <returns>Current object, to enable chaining</returns>
        public ValidationResult AddErrorIf(bool condition, ValidationItem issue)
        {
            if (condition)
                Errors.Add(issue);
            return this;
        }

        /// <summary>
        /// Add an warning to this particular validation result
        /// </summary>
        /// <param name="issue">Validation to add</param>
        /// <returns>Current object, to enable chaining</returns>
        public ValidationResult AddWarning(ValidationItem issue)
        {
            Warnings.Add(issue);
            return this;
        }

        /// <summary>
        /// Add an warning of this particular validation result if specified condition is true
        /// </summary>
        /// <param name="condition">Condition under which the warning is added</param>
        /// <param name="issue">Validation to add</param>
        /// <returns>Current object, to enable chaining</returns>
        public ValidationResult AddWarningIf(bool condition, ValidationItem issue)
        {
            if (condition)
                Warnings.Add(issue);
            return this;
        }

        /// <summary>
        /// Convert the current set of errors to warnings
        /// </summary>
        /// <returns>New validation result with errors converted to warnings</returns>
        public ValidationResult ErrorsAsWarnings()
            => new ValidationResult(default, Errors.Concat(Warnings).ToList());

        /// <summary>
        /// Convert the current set of warnings to errors
        /// </summary>
        /// <returns>New validation result with warnings converted to errors</returns>
        public ValidationResult WarningsAsErrors()
            => new ValidationResult(Errors.Concat(Warnings).ToList(), default);

        /// <summary>
        /// Merge the supplied validation into the current validation
        /// </summary>
        /// <param name="validate">Validation to merge into current validation</param>
        /// <returns>New validation containing combined results</returns>
        public ValidationResult Merge(ValidationResult validate)
            => new ValidationResult(
                    Errors.Concat(validate.Errors).ToList(),
                    Warnings.Concat(validate.Warnings).ToList()
                );

        /// <summary>
        /// Shared and read-only; adding to it throws, so use Merge or a new instance when issues
        /// must be collected.
        /// </summary>
        public static readonly ValidationResult Empty = new ValidationResult(true);
    }

    /// <summary>
    /// A result whose items created from plain strings are stamped with the validator name derived
    /// from TValidator.
    /// </summary>
    [DataContract]
    public sealed class ValidationResult<TValidator> : ValidationResult where TValidator : IValidator
    {
        /// <summary>
        /// The factory is set only by the list constructor, so the immutable Empty instance has no
        /// factory and its string-based Add methods cannot run.
        /// </summary>
        private readonly ValidationFactory _factory;

        private ValidationResult(bool immutable) : base(immutable)
        {
        }

        public ValidationResult()
            : this(default, default)
        {
        }

        private ValidationResult(List<ValidationItem> errors, List<ValidationItem> warnings) : base(errors, warnings)
        {
            // Each new generic result, including every Merge output, builds its factory again from
            // the type name.
            _factory = ValidationItem.Factory<TValidator>();
        }

        /// <summary>
        /// Add an error to this particular validation result
        /// </summary>
        /// <param name="issue">Validation to add</param>
        /// <returns>Current object, to enable chaining</returns>
        public ValidationResult<TValidator> AddError(string issue)
        {
            // The item id is left null when no identifier is given.
            Errors.Add(_factory(issue, default));
            return this;
        }

        /// <summary>
        /// Add an error to this particular validation result
        /// </summary>
        /// <param name="itemId">Identifier of the item that caused the error</param>
        /// <param name="issue">Validation to add</param>
        /// <returns>Current object, to enable chaining</returns>
        public ValidationResult<TValidator> AddError<TIdentifier>(TIdentifier itemId, string issue)
        {
            // The identifier is converted with ToString, so a null identifier throws here.
            Errors.Add(_factory(issue, itemId.ToString()));
            return this;
        }

        /// <summary>
        /// Add an error to this particular validation result
        /// </summary>
        /// <param name="issueFormat">Format string of necessary parameters for the validation issue</param>
        /// <param name="parameters">Formatting parameters for the issue string</param>
        /// <returns>Current object, to enable chaining</returns>
        public ValidationResult<TValidator> AddError(string issueFormat, params object[] parameters)
        {
            // string.Format throws on a malformed format string or on a placeholder index beyond
            // the parameters given.
            Errors.Add(_factory(string.Format(issueFormat, parameters), default));
            return this;
        }

        /// <summary>
        /// Add an error to this particular validation result if specified condition is true
        /// </summary>
        /// <param name="condition">Condition under which to add the error</param>
        /// <param name="issueFormat">Format string of necessary parameters for the validation issue</param>
        /// <param name="parameters">Formatting parameters for the issue string</param>
        /// <returns>Current object, to enable chaining</returns>
        public ValidationResult<TValidator> AddErrorIf(bool condition, string issueFormat, params object[] parameters)
        {
            if (condition)
                Errors.Add(_factory(string.Format(issueFormat, parameters), default));
            return this;
        }

        /// <summary>
        /// Add an error to this particular validation result if specified condition is true
        /// </summary>
        /// <param name="condition">Condition under which to add the error</param>
        /// <param name="itemId">Identifier of the item that caused the error</param>
        /// <param name="issueFormat">Format string of necessary parameters for the validation issue</param>
        /// <param name="parameters">Formatting parameters for the issue string</param>
        /// <returns>Current object, to enable chaining</returns>
        public ValidationResult<TValidator> AddErrorIf<TIdentifier>(bool condition, TIdentifier itemId, string issueFormat, params object[] parameters)
        {
            if (condition)
                Errors.Add(_factory(string.Format(issueFormat, parameters), itemId.ToString()));
            return this;
        }

        /// <summary>
        /// Add an warning to this particular validation result
        /// </summary>
        /// <param name="issue">Validation to add</param>
        /// <returns>Current object, to enable chaining</returns>
        public ValidationResult<TValidator> AddWarning(string issue)
        {
            Warnings.Add(_factory(issue, default));
            return this;
        }

        /// <summary>
        /// Add an warning to this particular validation result
        /// </summary>
        /// <param name="itemId">Identifier of the item that caused the warning</param>
        /// <param name="issue">Validation to add</param>
        /// <returns>Current object, to enable chaining</returns>
        public ValidationResult<TValidator> AddWarning<TIdentifier>(TIdentifier itemId, string issue)
        {
            Warnings.Add(_factory(issue, itemId.ToString()));
            return this;
        }

        /// <summary>
        /// Add an warning to this particular validation result
        /// </summary>
        /// <param name="issueFormat">Format string of necessary parameters for the validation issue</param>
        /// <param name="parameters">Formatting parameters for the issue string</param>
        /// <returns>Current object, to enable chaining</returns>
        public ValidationResult<TValidator> AddWarning(string issueFormat, params object[] parameters)
        {
            Warnings.Add(_factory(string.Format(issueFormat, parameters), default));
            return this;
        }

        /// <summary>
        /// Add a warning to this particular validation result if specified condition is true
        /// </summary>
        /// <param name="condition">Condition under which to add the warning</param>
        /// <param name="issueFormat">Format string of necessary parameters for the validation issue</param>
        /// <param name="parameters">Formatting parameters for the issue string</param>
        /// <returns>Current object, to enable chaining</returns>
        public ValidationResult<TValidator> AddWarningIf(bool condition, string issueFormat, params object[] parameters)
        {
            if (condition)
                Warnings.Add(_factory(string.Format(issueFormat, parameters), default));
            return this;
        }

        /// <summary>
        /// Add a warning to this particular validation result if specified condition is true
        /// </summary>
        /// <param name="condition">Condition under which to add the warning</param>
        /// <param name="itemId">Identifier of the item that caused the warning</param>
        /// <param name="issueFormat">Format string of necessary parameters for the validation issue</param>
        /// <param name="parameters">Formatting parameters for the issue string</param>
        /// <returns>Current object, to enable chaining</returns>
        public ValidationResult<TValidator> AddWarningIf<TIdentifier>(bool condition, TIdentifier itemId, string issueFormat, params object[] parameters)
        {
            if (condition)
                Warnings.Add(_factory(string.Format(issueFormat, parameters), itemId.ToString()));
            return this;
        }

        /// <summary>
        /// Merge the supplied validation into the current validation
        /// </summary>
        /// <param name="validate">Validation to merge into current validation</param>
        /// <returns>New validation containing combined results</returns>
        public ValidationResult<TValidator> Merge(ValidationResult<TValidator> validate)
            => new ValidationResult<TValidator>(
                Errors.Concat(validate.Errors).ToList(),
                Warnings.Concat(validate.Warnings).ToList());

        /// <summary>
        /// Hides the base Empty so the generic type exposes a typed, read-only empty result.
        /// </summary>
        public new static readonly ValidationResult<TValidator> Empty = new ValidationResult<TValidator>(true);

        /// <summary>
        /// Merge the supplied validation into the current validation
        /// </summary>
        /// <param name="validate">Validation to merge into current validation</param>
        /// <returns>New validation containing combined results</returns>
        public new ValidationResult<TValidator> Merge(ValidationResult validate)
            => new ValidationResult<TValidator>(
                    Errors.Concat(validate.Errors).ToList(),
                    Warnings.Concat(validate.Warnings).ToList()
                );
    }
}
