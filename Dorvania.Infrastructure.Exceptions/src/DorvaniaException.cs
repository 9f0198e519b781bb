using System;
using Dorvania.DataContracts.Validation;

namespace Dorvania.Infrastructure.Exceptions
{
    [Serializable]
    public abstract class DorvaniaException : Exception
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="DorvaniaException" /> class.
        /// </summary>
        /// <param name="statusCode">Status code to be returned</param>
        /// <param name="message">The message.</param>
        /// <param name="inner">An inner exception that led to an error case.</param>
        /// <remarks>
        ///     The protection around the exception is deliberate to open up the extensibility of our exceptions while
        ///     restricting usage in the wild to what we have defined.
        /// </remarks>
        protected DorvaniaException(string message, int statusCode, Exception inner = null)
            : base(message, inner)
        {
            StatusCode = statusCode;
        }
        
        protected DorvaniaException(
            string message, int statusCode, ValidationResult validation, Exception inner = null)
            : this(message, statusCode, inner)
        {
            // Validation stays null when the first constructor is used.
            Validation = validation;
        }

        public int StatusCode { get; }
        public ValidationResult Validation { get; }
    }
}
