/*
 * Exception for a 401 answer from an external platform's API: the message names the platform, the
 * platform's own error text is kept apart, and the exception can be rewrapped as a
 * ForbiddenException.
 */
using System;
using System.Net;

namespace Dorvania.Infrastructure.Exceptions.DomainExceptions
{
    [Serializable]
    public class DeauthorisedException : DorvaniaException
    {
        public DeauthorisedException(string platform, string errorMessage)
            : base($"The {platform} API returned an unauthorized response.", (int)HttpStatusCode.Unauthorized)
        {
            PlatformErrorMessage = errorMessage;
        }

        public string PlatformErrorMessage { get; }

        public override string ToString()
        {
            // For platform "X" and error "bad token" this gives "The X API returned an
            // unauthorized response. - bad token".
            return Message + " - " + PlatformErrorMessage;
        }

        public ForbiddenException ConvertToForbidden()
        {
            // This instance becomes the inner exception, so the platform error text stays
            // reachable.
            return new ForbiddenException(Message, this);
        }
    }
}
