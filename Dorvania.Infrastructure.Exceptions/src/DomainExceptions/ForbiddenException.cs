/*
 * Raises a DorvaniaException fixed at 403 with a message and optional inner exception;
 * DeauthorisedException.ConvertToForbidden builds one from itself.
 */
using System;
using System.Net;

namespace Dorvania.Infrastructure.Exceptions.DomainExceptions
{
    /// <summary>
    /// Unlike the validation and not-found exceptions, this one has a public constructor and can be
    /// thrown directly.
    /// </summary>
    [Serializable]
    public class ForbiddenException : DorvaniaException
    {
        /// <summary>
        /// Always 403, whatever the caller passes.
        /// </summary>
        public ForbiddenException(string message, Exception inner = null)
            : base(message, (int)HttpStatusCode.Forbidden, inner)
        {
        }
    }
}
