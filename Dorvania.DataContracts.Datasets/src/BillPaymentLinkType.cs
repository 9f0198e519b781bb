using System.Xml.Serialization;

namespace Dorvania.DataContracts.Datasets;


/// <summary>
/// The type of the linked bill transaction
/// </summary>
public enum BillPaymentLinkType 
{
    /// <summary>
    /// The bill payment link status is unknown
    /// </summary>
    Unlinked = 0,
    
    /// <summary>
    /// The transaction was linked to a bill
    /// </summary>
    Bill = 1,
    
    /// <summary>
    /// The transaction was linked to another transaction type
    /// </summary>
    Other = 2,
    
    /// <summary>
    /// The transaction was linked to a credit note
    /// </summary>
    CreditNote = 3,
    
    /// <summary>
    /// The transaction was linked to a bill payment
    /// </summary>
    BillPayment = 4,
    
    /// <summary>
    /// The transaction was linked to a bill payment
    /// </summary>
    PaymentOnAccount = 5,
    
    /// <summary>
    /// The transaction was linked to a bill refund
    /// </summary>
    Refund = 6,
}
