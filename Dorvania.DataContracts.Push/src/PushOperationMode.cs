using System.Runtime.Serialization;
using Dorvania.DataContracts.Infrastructure;

namespace Dorvania.DataContracts.Push
{
    /// <summary>
    /// Represents a push operation mode
    /// </summary>
    public enum PushOperationMode
    {
        /// <summary>
        /// Unknown is the zero value, so numeric defaults and unrecognised input land here rather
        /// than on the CreateNew default.
        /// </summary>
        [EnumMember(Value = null)] Unknown,

        /// <summary>
        /// Operation should attempt to create a new record
        /// </summary>
        [DefaultValue]
        [EnumMember(Value = "new")]
        CreateNew,

        /// <summary>
        /// Operation should attempt to update an existing record
        /// </summary>
        [EnumMember(Value = "existing")]
        ReplaceExisting,

        /// <summary>
        /// Operation pushes each line on its own
        /// </summary>
        LineByLine,

        /// <summary>
        /// Operation pushes all lines together
        /// </summary>
        Batch
    }
}
