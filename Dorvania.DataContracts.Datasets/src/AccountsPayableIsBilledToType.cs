using System.Xml.Serialization;

namespace Dorvania.DataContracts.Datasets;

/// <summary>
/// The reference type of the account payable
/// </summary>
public enum AccountsPayableIsBilledToType 
{
    /// <summary>
    /// Do not use
    /// </summary>
    Unknown = 0,
    
    /// <summary>
    /// Customer referenced type of the account payable
    /// </summary>
    Customer = 1,
    
    /// <summary>
    /// Project referenced type  of the account payable
    /// </summary>
    Project = 2
}
