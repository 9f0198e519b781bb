/*
 * Element type of Invoice.PaymentAllocations, adding no members to PaymentAllocation.
 */
using Dorvania.Infrastructure.Serialization;
using System.Runtime.Serialization;

namespace Dorvania.DataContracts.Datasets
{
    [DataContract]
    public class InvoicePaymentAllocation : PaymentAllocation { }
}
