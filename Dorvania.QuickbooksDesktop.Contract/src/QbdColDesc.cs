using System.Collections.Generic;

namespace Dorvania.QuickbooksDesktop.Contract
{
    /// <summary>
    /// Column definition of a report; cells refer to it through ColId.
    /// </summary>
    public class QbdColDesc
    {
        /// <summary>
        /// Unique value. This element appears only when the report is a 
        /// summary report that includes IncludeColumnTypes=TransactionID, 
        /// IncludeColumnTypes=SourceName, or both.
        /// </summary>
        public int? ColId { get; set; }

        public string DataType { get; set; }

        /// <summary>
        /// Kind of column, separate from the type of its values in DataType.
        /// </summary>
        public string ColType { get; set; }

        public IEnumerable<QbdColTitle> ColTitleList { get; set; }
    }
}
