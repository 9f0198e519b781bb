using System;
using System.Net;
using Dorvania.DataContracts.Validation;

namespace Dorvania.Infrastructure.Exceptions.DomainExceptions
{
    [Serializable]
    public abstract class ValidationException : DorvaniaException
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="ValidationException" /> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <remarks>
        ///     The protection around the exception is deliberate to open up the extensibility of our exceptions while
        ///     restricting usage in the wild to what we have defined.
        /// </remarks>
        [Obsolete("For validation exceptions, you should prefer detailed validation information")]
        protected ValidationException(string message)
            : this(message, null, null)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="ValidationException" /> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">An inner exception that led to an error case.</param>
        /// <remarks>
        ///     The protection around the exception is deliberate to open up the extensibility of our exceptions while
        ///     restricting usage in the wild to what we have defined.
        /// </remarks>
        [Obsolete("For validation exceptions, you should prefer detailed validation information")]
        protected ValidationException(string message, Exception inner)
            : this(message, null, inner)
        {
        }
        
        /// <summary>
        /// Every path leads to the last overload, so all validation exceptions use 400.
        /// </summary>
        protected ValidationException(string message, ValidationResult validation)
            : this(message, validation, null)
        {
        }

        /// <summary>
        /// This is the only overload that calls the base, so it fixes 400 and keeps the validation
        /// details on DorvaniaException.Validation.
        /// </summary>
        protected ValidationException(string message, ValidationResult validation, Exception inner)
            : base(message, (int)HttpStatusCode.BadRequest, validation, inner)
        {
        }
    }
}
