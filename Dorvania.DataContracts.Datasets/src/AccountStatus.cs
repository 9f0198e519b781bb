using System.Xml.Serialization;

namespace Dorvania.DataContracts.Datasets;


/// <summary>
/// The status of the account
/// </summary>
public enum AccountStatus 
{
    /// <summary>
    /// Do not use
    /// </summary>
    Unknown = 0,
    
    /// <summary>
    /// Account is active
    /// </summary>
    Active = 1,
    
    /// <summary>
    /// Account has been archived
    /// </summary>
    Archived = 2,
    
    /// <summary>
    /// Account is pending
    /// </summary>
    Pending = 3
}
