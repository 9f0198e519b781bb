using System.Runtime.Serialization;
using Dorvania.DataContracts.Infrastructure;

namespace Dorvania.DataContracts.Push
{
    /// <summary>
    /// Represents a push operation state
    /// </summary>
    public enum PushStatus
    {
        /// <summary>
        /// Unknown is the zero value, so an unset or unrecognised status defaults to Unknown, while
        /// Pending is marked as the default.
        /// </summary>
        [EnumMember(Value = null)] Unknown,

        /// <summary>
        /// Operation has been accepted, but data has yet to be posted
        /// </summary>
        [DefaultValue]
        [EnumMember(Value = "pending")]
        Pending,

        /// <summary>
        /// Operation was a success
        /// </summary>
        [EnumMember(Value = "success")]
        Success,

        /// <summary>
        /// Operation encountered an error
        /// </summary>
        [EnumMember(Value = "failed")]
        Failed,

        /// <summary>
        /// Operation could not be completed in the expected time-frame
        /// </summary>
        [EnumMember(Value = "timedOut")]
        TimedOut
    }
}
