/*
 * Server-side failure exceptions. The internal base constructor defaults to 500, and the two
 * public subclasses fix 501 for an unsupported feature and 502 for a failure from an external
 * service.
 */
using System;
using System.Net;

namespace Dorvania.Infrastructure.Exceptions.DomainExceptions
{
    [Serializable]
    public class FatalErrorException : DorvaniaException
    {
        /// <summary>
        /// Being internal, this constructor leaves code outside this assembly able to raise only
        /// the subclasses. Without an argument, inner stays null.
        /// </summary>
        internal FatalErrorException(string message, int statusCode = (int)HttpStatusCode.InternalServerError, Exception inner = null)
            : base(message, statusCode, inner)
        {
        }
    }

    [Serializable]
    public class FatalErrorAsFeatureNotSupportedException : FatalErrorException
    {
        public FatalErrorAsFeatureNotSupportedException(string message, Exception inner = null)
            : base(message, (int)HttpStatusCode.NotImplemented, inner)
        {
        }
    }

    [Serializable]
    public class FatalErrorFromExternalServiceException : FatalErrorException
    {
        public FatalErrorFromExternalServiceException(string message, Exception inner = null)
            : base(message, (int)HttpStatusCode.BadGateway, inner)
        {
        }
    }
}
