using System.Xml.Serialization;

namespace Dorvania.DataContracts.Datasets;

/// <summary>
/// The status of the bill
/// </summary>
public enum BillStatus 
{
    /// <summary>
    /// Open bill
    /// </summary>
    Open = 0,
    
    /// <summary>
    /// Partially paid bill
    /// </summary>
    PartiallyPaid = 1,
        
    /// <summary>
    /// Bill paid in full
    /// </summary>
    Paid = 2,
        
    /// <summary>
    /// Bill voided
    /// </summary>
    Void = 3,
    
    /// <summary>
    /// Unknown bill
    /// </summary>
    Unknown = 4,
    
    /// <summary>
    /// Draft bill 
    /// </summary>
    Draft = 5
}
