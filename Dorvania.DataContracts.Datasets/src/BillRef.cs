using System.ComponentModel;
using System.Runtime.Serialization;
using Dorvania.Infrastructure.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;

namespace Dorvania.DataContracts.Datasets
{
    /// <summary>
    /// A bill reference
    /// </summary>
    [DataContract]
    [FieldName("Bill Reference")]
    [Description("A reference to a bill within the accounting system")]
    public class BillRef : IDatasetEntityRef
    {
        /// <summary>
        /// The identifier for the bill
        /// </summary>
        [DataMember(Order = 100)]
        [FieldName("Id")]
        [Description("Unique identifier for the bill in the accounting platform")]
        public string Id { get; set; }

        /// <summary>
        /// The reference for the bill
        /// </summary>
        [DataMember(Order = 200)]
        [FieldName("Reference")]
        [Description("Friendly reference for the bill in the accounting platform")]
        public string Reference { get; set; }
    }
}
