/*
 * Rate-limit exceptions that carry how long to wait before retrying. The abstract base stores the
 * delay, and the subclasses differ only in status code: 430 for the safe variant and 429 for the
 * unsafe one.
 */
using System;

namespace Dorvania.Infrastructure.Exceptions.DomainExceptions
{
    [Serializable]
    public abstract class RateLimitedException : DorvaniaException
    {
        /// <summary>
        /// This calls the base without an inner exception, so these errors wrap no cause.
        /// </summary>
        protected RateLimitedException(string message, int statusCode, TimeSpan retryAfter)
            : base(message, statusCode)
        {
            RetryAfter = retryAfter;
        }

        public TimeSpan RetryAfter { get; }
    }

    [Serializable]
    public class RateLimitedSafeException : RateLimitedException
    {
        public RateLimitedSafeException(string message, TimeSpan retryAfter)
            : base(message, 430, retryAfter)
        {
        }
    }

    [Serializable]
    public class RateLimitedUnsafeException : RateLimitedException
    {
        public RateLimitedUnsafeException(string message, TimeSpan retryAfter)
            : base(message, 429, retryAfter)
        {
        }
    }
}
