using System.Xml.Serialization;

namespace Dorvania.DataContracts.Datasets;

/// <summary>
/// The reporting data used
/// </summary>
public enum CashFlowStatementReportingData 
{
    /// <summary>
    /// The reporting data is unknown
    /// </summary>
    Unknown = 0,
    
    /// <summary>
    /// The reporting data is an indirect method
    /// </summary>
    Indirect = 1,
    
    /// <summary>
    /// The reporting data is the direct method
    /// </summary>
    Direct = 2
}
