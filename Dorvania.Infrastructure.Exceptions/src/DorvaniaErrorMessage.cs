using System;
using System.Runtime.Serialization;
using Dorvania.DataContracts.Validation;
using Newtonsoft.Json;

namespace Dorvania.Infrastructure.Exceptions
{
    /// <summary>
    ///     Dorvania's standard structure for an error thrown by any exception handling middleware.
    /// </summary>
    [DataContract]
    public class DorvaniaErrorMessage
    {
        /// <summary>
        ///     Constructor for the error message to support deserialization into a typed model.
        /// </summary>
        /// <param name="statusCode">The original HTTP status code for the response.</param>
        /// <param name="service">A description of the model being sync in text.</param>
        /// <param name="error">The error thrown.</param>
        /// <param name="correlationId">A correlation identifier that tracks the request through Dorvania's system.</param>
        public DorvaniaErrorMessage(int statusCode, string service, string error, string correlationId)
        {
            // Service and error must be non-empty, but correlationId may be null or empty.
            if (string.IsNullOrEmpty(service))
                throw new ArgumentException("No service given for error message", nameof(service));

            if (string.IsNullOrEmpty(error))
                throw new ArgumentException("No error given for error message", nameof(error));
            
            StatusCode = statusCode;
            Service = service;
            Error = error;
            CorrelationId = correlationId;
        }

        /// <summary>
        ///     Constructor for the error message to support deserialization into a typed model, with validation details
        /// </summary>
        /// <param name="statusCode">The original HTTP status code for the response.</param>
        /// <param name="service">A description of the model being sync in text.</param>
        /// <param name="error">The error thrown.</param>
        /// <param name="correlationId">A correlation identifier that tracks the request through Dorvania's system.</param>
        /// <param name="validation">Validation issues associated with this error.</param>
        public DorvaniaErrorMessage(int statusCode, string service, string error, string correlationId, ValidationResult validation)
            : this(statusCode, service, error, correlationId)
        {
            // Runs after the chained constructor's checks, so a rejected service or error never
            // gets this far.
            Validation = validation;
        }
        
        /// <summary>
        ///     Constructor which takes a standard .NET exception.
        /// </summary>
        /// <param name="statusCode">The original HTTP status code for the response.</param>
        /// <param name="service">A description of the model being sync in text.</param>
        /// <param name="ex">The .NET <see cref="Exception" /> being thrown.</param>
        /// <param name="correlationId">A correlation identifier that tracks the request through Dorvania's system.</param>
        public DorvaniaErrorMessage(int statusCode, string service, Exception ex, string correlationId)
            : this(statusCode, service, BuildExceptionError(ex), correlationId)
        {
        }

        /// <summary>
        ///     Construtor which takes a standard .NET exception, with validation information
        /// </summary>
        /// <param name="statusCode">The original HTTP status code for the response.</param>
        /// <param name="service">A description of the model being sync in text.</param>
        /// <param name="ex">The .NET <see cref="Exception" /> being thrown.</param>
        /// <param name="correlationId">A correlation identifier that tracks the request through Dorvania's system.</param>
        /// <param name="validation">Validation issues associated with this error.</param>
        public DorvaniaErrorMessage(int statusCode, string service, Exception ex, string correlationId, ValidationResult validation)
            : this(statusCode, service, BuildExceptionError(ex), correlationId, validation)
        {
        }

        /// <summary>
        ///     Constructor which takes a standard .NET exception, and a nested inner error
        /// </summary>
        /// <param name="statusCode">The original HTTP status code for the response.</param>
        /// <param name="service">A description of the model being sync in text.</param>
        /// <param name="ex">The .NET <see cref="Exception" /> being thrown.</param>
        /// <param name="correlationId">A correlation identifier that tracks the request through Dorvania's system.</param>
        /// <param name="inner">A nested inner error message, when chaining errors.</param>
        public DorvaniaErrorMessage(int statusCode, string service, Exception ex, string correlationId, DorvaniaErrorMessage inner)
            : this(statusCode, service, BuildExceptionError(ex), correlationId, inner, null)
        {
        }

        /// <summary>
        ///     Constructor which takes a standard .NET exception, a nested inner error, and validation details
        /// </summary>
        /// <param name="statusCode">The original HTTP status code for the response.</param>
        /// <param name="service">A description of the model being sync in text.</param>
        /// <param name="ex">The .NET <see cref="Exception" /> being thrown.</param>
        /// <param name="correlationId">A correlation identifier that tracks the request through Dorvania's system.</param>
        /// <param name="inner">A nested inner error message, when chaining errors.</param>
        /// <param name="validation">Validation issues associated with this error.</param>
        public DorvaniaErrorMessage(int statusCode, string service, Exception ex, string correlationId, ValidationResult validation, DorvaniaErrorMessage inner)
            : this(statusCode, service, BuildExceptionError(ex), correlationId, inner, validation)
        {
        }

        /// <summary>
        ///     Constructor which takes a dorvania exception
        /// </summary>
        /// <param name="service">A description of the model being sync in text.</param>
        /// <param name="ex">The <see cref="DorvaniaException" /> being thrown.</param>
        /// <param name="correlationId">A correlation identifier that tracks the request through Dorvania's system.</param>
        public DorvaniaErrorMessage(string service, DorvaniaException ex, string correlationId)
            : this(ex.StatusCode, service, ex.Message, correlationId)
        {
        }
        
        /// <summary>
        ///     Constructor which takes a dorvania exception, with validation details
        /// </summary>
        /// <param name="service">A description of the model being sync in text.</param>
        /// <param name="ex">The <see cref="DorvaniaException" /> being thrown.</param>
        /// <param name="correlationId">A correlation identifier that tracks the request through Dorvania's system.</param>
        /// <param name="validation">Validation issues associated with this error.</param>
        public DorvaniaErrorMessage(string service, DorvaniaException ex, string correlationId, ValidationResult validation)
            : this(ex.StatusCode, service, ex.Message, correlationId, validation)
        {
        }

        /// <summary>
        ///     Constructor for the error message to support deserialization into a typed model, with a nested inner error and validation details
        /// </summary>
        /// <param name="statusCode">The original HTTP status code for the response.</param>
        /// <param name="service">A description of the model being sync in text.</param>
        /// <param name="error">The error being thrown.</param>
        /// <param name="correlationId">A correlation identifier that tracks the request through Dorvania's system.</param>
        /// <param name="inner">A nested inner error message, when chaining errors.</param>
        /// <param name="validation">Validation issues associated with this error.</param>
        [JsonConstructor]
        public DorvaniaErrorMessage(int statusCode, string service, string error, string correlationId, DorvaniaErrorMessage inner, ValidationResult validation)
            : this(statusCode, service, error, correlationId, validation)
        {
            Inner = inner;
        }

        /// <summary>
        /// The Order values fix the field order for data contract serialisation. Renumbering
        /// changes the wire layout.
        /// </summary>
        [DataMember(Order = 1)]
        public int StatusCode { get; private set; }

        [DataMember(Order = 2)]
        public string Service { get; private set; }

        [DataMember(Order = 3)]
        public string Error { get; private set; }

        [DataMember(Order = 4)]
        public string CorrelationId { get; private set; }

        /// <summary>
        /// Validation information, if applicable
        /// </summary>
        [DataMember(Order = 5)]
        public ValidationResult Validation { get; private set; }

        /// <summary>
        /// Can nest to any depth through chained constructors. It is null unless a constructor with
        /// inner was used.
        /// </summary>
        [DataMember(Order = 6)]
        public DorvaniaErrorMessage Inner { get; private set; }

        /// <summary>
        /// Generate a new error message for a serialisation error, with no service information
        /// </summary>
        /// <param name="statusCode">The status code for the response.</param>
        /// <param name="content">The content from the response that could not be deserialised.</param>
        /// <param name="correlationId">A correlation identifier that tracks the request through Dorvania's system.</param>
        /// <returns>An object containing the error message</returns>
        public static DorvaniaErrorMessage SerialisationError(int statusCode, string content, string correlationId)
        {
            // The replacement text keeps the base constructor's non-empty error check from
            // throwing when the response body is blank.
            return new DorvaniaSerialisationError(statusCode, "Unknown", string.IsNullOrEmpty(content) ? "Empty content" : content, correlationId);
        }
        
        /// <summary>
        /// Generate a new error message for a serialisation error
        /// </summary>
        /// <param name="serviceName">A description of the model being sync in text.</param>
        /// <param name="statusCode">The status code for the response.</param>
        /// <param name="content">The content from the response that could not be deserialised.</param>
        /// <param name="correlationId">A correlation identifier that tracks the request through Dorvania's system.</param>
        /// <returns>An object containing the error message</returns>
        public static DorvaniaErrorMessage SerialisationError(string serviceName, int statusCode, string content, string correlationId)
        {
            // A null service name falls back to "Unknown", but an empty string is passed on and
            // throws in the base constructor.
            return new DorvaniaSerialisationError(statusCode, serviceName ?? "Unknown", string.IsNullOrEmpty(content) ? "Empty content" : content, correlationId);
        }

        private static string BuildExceptionError(Exception ex)
        {
            return $"{ex.GetType().Name}: {ex.Message}";
        }
    }
    
    /// <summary>
    /// A separate type, so callers can tell an undecodable response from an error the service
    /// reported.
    /// </summary>
    public class DorvaniaSerialisationError : DorvaniaErrorMessage
    {
        public DorvaniaSerialisationError(int statusCode, string service, string error, string correlationId) : base(statusCode, service, error, correlationId)
        {
        }
    }
}
