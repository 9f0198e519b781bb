using System;
using System.Net;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Dorvania.DataContracts.Push
{
    /// <summary>
    /// User via our API:
    /// Acts as checklist item and a containing object of operation instructions
    ///
    /// Stored against a connection:
    /// Connection has a collection of 'PushOperations'
    ///
    /// Client System
    /// Will POST the contract via our API
    /// Client then needs to GET this operation from our API to check on the progress
    /// </summary>
    [DataContract]
    public class PushOperation<T>
    {
        /// <summary>
        /// Zero means no override has been set, so StatusCode falls back to a value derived from
        /// Status.
        /// </summary>
        private int _statusCode;

        /// <summary>
        /// Creates an instance that will be serialised into a <see cref="PushOperation{T}">PushOperation</see>
        /// response.
        /// </summary>
        [Obsolete("For use by serialiser only", true)]
        public PushOperation()
            : this(default(T)!)
        {
        }

        /// <summary>
        /// Creates an instance that will be serialised into a <see cref="PushOperation{T}">PushOperation</see>
        /// response.
        /// </summary>
        /// <param name="data"><see cref="PushOperation{T}.Data"/></param>
        public PushOperation(T data) => Data = data;

        /// <summary>
        /// Used to convey the information to be pushed to a link.
        /// For example, adding new invoices.
        /// </summary>
        [DataMember(Order = 100)]
        public T Data { get; set; }

        /// <summary>
        /// Needed to help the client serialize T response to the knowntype
        /// of T for example and enum like <see cref="PushOperationType"/>.
        ///
        /// </summary>
        [DataMember(Order = 200)]
        public string DataType { get; set; }

        /// <summary>
        /// A unique Id for all the clients right now
        /// but could be used for stats against each client
        /// or for specific customers.
        /// </summary>
        [DataMember(Order = 300)]
        [Required]
        public Guid CompanyId { get; set; }

        /// <summary>
        /// Guid the client can use to be able to do all the checking of actions
        /// </summary>
        [DataMember(Order = 400)]
        [Required]
        public Guid PushOperationKey { get; set; }

        /// <summary>
        /// Client generates this for their own reference so that once the
        /// uploads go through that they can cross reference against the right
        /// </summary>
        [DataMember(Order = 500)]
        [Required]
        public Guid DataConnectionKey { get; set; }

        /// <summary>
        /// Generation time of the <see cref="PushOperation{T}">PushOperation</see>. Used to track duration of the
        /// operation.
        /// </summary>
        [DataMember(Order = 600)]
        [Required]
        public DateTime RequestedOnUtc { get; set; }

        /// <summary>
        /// Completion time of the <see cref="PushOperation{T}">PushOperation</see>. Used to track duration of the
        /// operation.
        /// </summary>
        [DataMember(Order = 700)]
        public DateTime? CompletedOnUtc { get; set; }

        /// <summary>
        /// Number of minutes before the <see cref="PushOperation{T}">push operation</see> will mark the status as
        /// <see cref="PushStatus.TimedOut"/>
        /// </summary>
        [DataMember(Order = 800)]
        public int? TimeoutInMinutes { get; set; }

        /// <summary>
        /// Number of seconds before the push times out
        /// </summary>
        [Obsolete("Please use TimeoutInMinutes")]
        [DataMember(Order = 900)]
        public int? TimeoutInSeconds { get; set; }

        /// <summary>
        /// Status
        /// </summary>
        [DataMember(Order = 1000)]
        [Required]
        public PushStatus Status { get; set; }

        /// <summary>
        /// If Failed, include more info here.
        /// </summary>
        [DataMember(Order = 1100)]
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Results of push validation
        /// </summary>
        [DataMember(Order = 1200)]
        public Dorvania.DataContracts.Validation.ValidationResult Validation { get; set; }

        /// <summary>
        /// The HTTP status code that should be associated with this push operation
        /// - 200 if it succeeded
        /// - 500 if it failed
        ///
        /// If the value has been manually set, this will return the manual override value.
        /// Otherwise, one of the above statuses is returned based off <see cref="Status"/>.
        /// </summary>
        [DataMember(Order = 1300)]
        [Required]
        public int StatusCode
        {
            get
            {
                // An explicit value of 0 can never be stored as an override, because it is
                // indistinguishable from "not set".
                if (_statusCode != 0)
                {
                    return _statusCode;
                }
                // For example, Pending with no override gives 202, and TimedOut gives 504. Unknown
                // and any unlisted value give 0.
                return Status switch
                {
                    PushStatus.Unknown => 0,
                    PushStatus.Pending => (int)HttpStatusCode.Accepted,
                    PushStatus.Success => (int)HttpStatusCode.OK,
                    PushStatus.Failed => (int)HttpStatusCode.InternalServerError,
                    PushStatus.TimedOut => (int)HttpStatusCode.GatewayTimeout,
                    _ => 0
                };
            }
            // Any non-zero value here takes priority over Status from then on, even if Status
            // changes later. Setting it back to 0 restores the derived value.
            set
            {
                _statusCode = value;
            }
        }
    }
}
