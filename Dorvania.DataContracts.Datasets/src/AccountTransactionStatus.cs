using System.Xml.Serialization;

namespace Dorvania.DataContracts.Datasets;


/// <summary>
/// The status of the account transaction
/// </summary>
public enum AccountTransactionStatus 
{
    /// <summary>
    /// Do not use
    /// </summary>
    Unknown = 0,
    
    /// <summary>
    /// The account transaction has not been reconciled
    /// </summary>
    Unreconciled = 1,
    
    /// <summary>
    /// The account transaction has been reconciled
    /// </summary>
    Reconciled = 2,
    
    /// <summary>
    /// The account transaction is void
    /// </summary>
    Void = 3
}
