/*
 * Copies an exception's type name, message, stack trace and chain of inner exceptions into
 * settable properties so they can be logged and serialized. Wrap creates instances, and the
 * private constructor calls Wrap on each inner exception until it reaches a null one.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Dynamic;

namespace Dorvania.Connector.Logging
{
    [Serializable]
    public class ExceptionWrapper 
    {
        private readonly Exception _exception;
        [Obsolete("Use `ExceptionWrapper.Wrap(...)` instead. This constructor is for serialization use only.")]
        public ExceptionWrapper()
        {
        }

        private ExceptionWrapper(Exception exception)
        {
            ExceptionType = exception.GetType().FullName;
            InnerException = Wrap(exception.InnerException);
            Message = exception.Message;
            StackTrace = exception.StackTrace;
            _exception = exception;
        }

        [return: NotNullIfNotNull("ex")]
        public static ExceptionWrapper Wrap(Exception ex)
        {
            return ex == null ? null : new ExceptionWrapper(ex);
        }

        public string Message { get; set; }

        public string ExceptionType { get; set; }

        public string StackTrace { get; set; }

        public ExceptionWrapper InnerException { get; set; }

        /// <summary>
        /// Returns null for instances made by the parameterless constructor, because only the
        /// private constructor sets this field.
        /// </summary>
        public Exception GetException() => _exception;

        public override string ToString()
        {
            return ExceptionType + ": " + Message + StackTrace;
        }
    }
}
