/*
 * Exception built from a DorvaniaErrorMessage that takes its text and status code from the
 * message's Error and StatusCode. It keeps the whole message and, optionally, a header dictionary.
 */
using System;
using System.Collections.Generic;
using Dorvania.DataContracts.Validation;
using Dorvania.Infrastructure.Exceptions.DomainExceptions;

namespace Dorvania.Infrastructure.Exceptions
{
    [Serializable]
    public class DorvaniaApiException : DorvaniaException
    {
        public DorvaniaErrorMessage ErrorMessage { get; }

        public Dictionary<string, string> Headers { get; }

        /// <summary>
        /// errorMessage must not be null, because its Error and StatusCode are read before the body
        /// runs. Headers stays null with this overload.
        /// </summary>
        public DorvaniaApiException(DorvaniaErrorMessage errorMessage)
            : base(errorMessage.Error, errorMessage.StatusCode)
        {
            ErrorMessage = errorMessage;
        }

        public DorvaniaApiException(DorvaniaErrorMessage errorMessage, Dictionary<string, string> headers)
            : this(errorMessage)
        {
            Headers = headers;
        }
    }
}
