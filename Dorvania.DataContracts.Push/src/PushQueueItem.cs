/*
 * Represents one queued push request: identifiers, the serialized payload and its content-type
 * name, queue and timeout times, the operation mode and a processed flag. Build serializes the
 * typed payload through the shared Utf8Json serialiser and takes the content type from the data
 * type's Name, so callers pass typed data rather than a ready-made string.
 */
using System;
using System.Runtime.Serialization;
using Dorvania.DataContracts.DataTypes;

namespace Dorvania.DataContracts.Push
{
    public class PushQueueItem
    {
        /// <summary>
        /// Obsolete with error set to true, so code calling it does not compile, while serializers
        /// that construct objects by reflection can still use it.
        /// </summary>
        [Obsolete("For serialiser use only", true)]
        public PushQueueItem()
        {
        }

        /// <summary>
        /// Times are stored exactly as passed; nothing here converts them to UTC or checks that the
        /// timeout falls after the queued time.
        /// </summary>
        public PushQueueItem(Guid clientId, Guid companyId, Guid dataConnectionId, Guid pushKey, PushOperationMode mode, string contentType, string data, DateTime queuedOnUtc, DateTime? timeoutUtc, bool? isProcessed = default)
        {
            ClientId = clientId;
            CompanyId = companyId;
            DataConnectionId = dataConnectionId;
            PushKey = pushKey;
            Mode = mode;
            ContentType = contentType;
            Data = data;
            QueuedOnUtc = queuedOnUtc;
            TimeoutUtc = timeoutUtc;
            IsProcessed = isProcessed;
        }

        [DataMember(Order = 1)]
        public Guid ClientId { get; set; }

        [DataMember(Order = 2)]
        public Guid CompanyId { get; set; }

        [DataMember(Order = 3)]
        public Guid DataConnectionId { get; set; }

        [DataMember(Order = 4)]
        public Guid PushKey { get; set; }

        [DataMember(Order = 5)]
        public string ContentType { get; set; }

        [DataMember(Order = 6)]
        public string Data { get; set; }

        [DataMember(Order = 7)]
        public DateTime QueuedOnUtc { get; set; }

        [DataMember(Order = 8)]
        public DateTime? TimeoutUtc { get; set; }

        /// <summary>
        /// The initializer only matters for objects made through the parameterless constructor; the
        /// full constructor always overwrites Mode.
        /// </summary>
        [DataMember(Order = 9)]
        public PushOperationMode Mode { get; set; } = PushOperationMode.CreateNew;

        /// <summary>
        /// Null means no processed state was given, which is the constructor's default.
        /// </summary>
        [DataMember(Order = 10)]
        public bool? IsProcessed { get; set; }

        /// <summary>
        /// A single static instance is shared by every Build call.
        /// </summary>
        public static readonly IPushQueueSerialiser Serialiser = new Utf8JsonPushQueueSerialiser();

        /// <summary>
        /// Create push item for raw data
        /// </summary>
        /// <param name="mode">Describes the {@link PushOperationMode} of create vs. update operations</param>
        [Obsolete("Use the overload which explicitly sets the PushOperationMode")]
        public static PushQueueItem Build<TOut>(Guid clientId, Guid companyId, Guid dataConnectionId, Guid pushKey, DataTypeInfo dataType, TOut data, DateTime queuedOnUtc, DateTime? timeoutUtc) =>
            Build<TOut>(clientId, companyId, dataConnectionId, pushKey, PushOperationMode.CreateNew, dataType, data, queuedOnUtc, timeoutUtc);


        /// <summary>
        /// dataType.Name is evaluated before the payload is serialized, so a null dataType throws
        /// NullReferenceException and nothing is serialized.
        /// </summary>
        public static PushQueueItem Build<TOut>(Guid clientId, Guid companyId, Guid dataConnectionId, Guid pushKey, PushOperationMode mode, DataTypeInfo dataType, TOut data, DateTime queuedOnUtc, DateTime? timeoutUtc, bool? isProcessed = default)
            => new PushQueueItem(clientId, companyId, dataConnectionId, pushKey, mode, dataType.Name, Serialiser.Serialize(data), queuedOnUtc, timeoutUtc, isProcessed);
    }
}
