/*
 * Subclass of PaymentAllocation that adds no members, marked as its own data contract.
 */
using System.Runtime.Serialization;

namespace Dorvania.DataContracts.Datasets
{
    [DataContract]
    public class CreditNotePaymentAllocation : PaymentAllocation
    {
    }
}
