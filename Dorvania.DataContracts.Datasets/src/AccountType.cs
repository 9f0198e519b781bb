using System.Xml.Serialization;

namespace Dorvania.DataContracts.Datasets;


/// <summary>
/// The type of the account
/// </summary>
public enum AccountType 
{
    /// <summary>
    /// Do not use
    /// </summary>
    Unknown = 0,

    /// <summary>
    /// Asset account
    /// </summary>
    Asset = 1,
    
    /// <summary>
    /// Expense account
    /// </summary>
    Expense = 2,
    
    /// <summary>
    /// Income account
    /// </summary>
    Income = 3,
    
    /// <summary>
    /// Liability account
    /// </summary>
    Liability = 4,
    
    /// <summary>
    /// Equity account
    /// </summary>
    Equity = 5
}
