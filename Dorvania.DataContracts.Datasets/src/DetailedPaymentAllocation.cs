using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Dorvania.Infrastructure.Serialization;

namespace Dorvania.DataContracts.Datasets
{
    /// <summary>
    ///     Detailed payment payment information
    /// </summary>
    [DataContract]
    public class DetailedPaymentAllocation
    {
        /// <summary>
        ///     The payment to be allocated
        /// </summary>
        [DataMember(Order = 100)]
        [FieldName("Payment")]
        [Required]
        [Description("The payment to be allocated")]
        public PaymentAllocationPayment Payment { get; set; }

        /// <summary>
        ///     The allocation information
        /// </summary>
        [DataMember(Order = 200)]
        [FieldName("Allocation")]
        [Required]
        [Description("The allocation information")]
        public Allocation Allocation { get; set; }
    }
}
