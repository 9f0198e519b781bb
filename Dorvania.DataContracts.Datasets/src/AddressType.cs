using System.Xml.Serialization;

namespace Dorvania.DataContracts.Datasets;

/// <summary>
/// The type of the address
/// </summary>
public enum AddressType 
{
    /// <summary>
    /// Do not use
    /// </summary>
    Unknown = 0,
    
    /// <summary>
    /// Billing (Invoicing) address
    /// </summary>
    Billing = 1,
    
    /// <summary>
    /// Shipping address
    /// </summary>
    Delivery = 2
}
