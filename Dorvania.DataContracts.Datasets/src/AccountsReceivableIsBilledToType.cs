using System.Xml.Serialization;

namespace Dorvania.DataContracts.Datasets;

/// <summary>
/// The reference type of the account receivable
/// </summary>
public enum AccountsReceivableIsBilledToType 
{
    /// <summary>
    /// Do not use
    /// </summary>
    Unknown = 0,
    
    /// <summary>
    /// Project referenced type of the account receivable
    /// </summary>
    Project = 1
}
