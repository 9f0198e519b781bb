using System.Xml.Serialization;

namespace Dorvania.DataContracts.Datasets;

/// <summary>
/// The reporting basis
/// </summary>
public enum CashFlowStatementReportingBasis 
{
    /// <summary>
    /// The reporting basis is unknown
    /// </summary>
    Unknown = 0,
    
    /// <summary>
    /// The reporting basis is accrual
    /// </summary>
    Accrual = 1,
    
    /// <summary>
    /// The reporting basis is cash
    /// </summary>
    Cash = 2
}
