namespace Dorvania.QuickbooksDesktop.Contract
{
	#region Using Directives

	using System.Collections.Generic;

	#endregion

	/// <summary>
	/// Group of item lines. TotalAmount covers every line in ItemLineRetList.
	/// </summary>
	public class ItemGroupLine
	{
		#region Properties

		/// <summary>
		/// Gets or sets TransactionLineId.
		/// </summary>
		public string TxnLineId { get; set; }
		/// <summary>
		/// Gets or sets ItemGroupRef.
		/// </summary>
		public QbdBaseRef ItemGroupRef { get; set; }
		/// <summary>
		/// Gets or sets Desc.
		/// </summary>
		public string Desc { get; set; }
		/// <summary>
		/// Gets or sets Quantity.
		/// </summary>
		public double? Quantity { get; set; }
		/// <summary>
		/// Gets or sets UnitOfMeasure.
		/// </summary>
		public string UnitOfMeasure { get; set; }
		/// <summary>
		/// Gets or sets OverrideUOMSetRef.
		/// </summary>
		public QbdBaseRef OverrideUOMSetRef { get; set; }
		/// <summary>
		/// Gets or sets TotalAmount.
		/// </summary>
		public double? TotalAmount { get; set; }
		/// <summary>
		/// Gets or sets ItemLineRetList.
		/// </summary>
		public IEnumerable<QbdItemLineRetListExtension> ItemLineRetList { get; set; }
		/// <summary>
		/// Gets or sets dataExtLis.
		/// </summary>
		public IEnumerable<QbdDataExtension> DataExtLis { get; set; }

		#endregion

	}
}
