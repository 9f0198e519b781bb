namespace Dorvania.QuickbooksDesktop.Contract
{
	#region Using Directives

	using System.Collections.Generic;

	#endregion

    /// <summary>
    /// One report row. It can hold a list of columns and a nested row, and either one can be null.
    /// </summary>
    public class QbdDataRow
    {
		#region Properties

		/// <summary>
		/// Gets or sets rowna,ber
		/// </summary>
        public int? RowNumber { get; set; }
		/// <summary>
		/// Gets or sets ColDataList
		/// </summary>
        public IEnumerable<QbdColData> ColDataList { get; set; }
		/// <summary>
		/// Gets or sets RowData
		/// </summary>
        public QbdRowData RowData { get; set; }

		#endregion
	}
}
