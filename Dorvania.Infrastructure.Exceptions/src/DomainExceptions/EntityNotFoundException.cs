/*
 * Base for not-found errors with status 404. Both constructors are protected, so only subclasses
 * can be created.
 */
using System;
using System.Net;

namespace Dorvania.Infrastructure.Exceptions.DomainExceptions
{
    [Serializable]
    public class EntityNotFoundException : DorvaniaException
    {
        protected EntityNotFoundException(string message)
            : this(message, null)
        {
        }

        protected EntityNotFoundException(string message, Exception inner)
            : base(message, (int)HttpStatusCode.NotFound, inner)
        {
        }
    }
}
