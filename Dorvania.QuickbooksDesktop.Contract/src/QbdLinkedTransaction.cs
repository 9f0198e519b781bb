namespace Dorvania.QuickbooksDesktop.Contract
{
	#region Using Directives

	using System;
	using System.Collections.Generic;

	#endregion

	/// <summary>
	/// Link to another transaction, with the linked amount and its line details.
	/// </summary>
	public sealed class QbdLinkedTransaction
	{
		#region Properties

		/// <summary>
		/// Gets or sets Amount.
		/// </summary>
		public double? Amount { get; set; }
		/// <summary>
		/// Gets or sets LinkType.
		/// </summary>
		public string LinkType { get; set; }
		/// <summary>
		/// Gets or sets RefNumber.
		/// </summary>
		public string RefNumber { get; set; }
		/// <summary>
		/// Gets or sets TransactionDate.
		/// </summary>
		public DateTime? TransactionDate { get; set; }
		/// <summary>
		/// Gets or sets TransactionId.
		/// </summary>
		public string TransactionId { get; set; }
		/// <summary>
		/// Gets or sets TransactionLineDetails.
		/// </summary>
		public IEnumerable<QbdTransactionLineDetail> TransactionLineDetails { get; set; }
		/// <summary>
		/// Gets or sets TransactionType.
		/// </summary>
		public string TransactionType { get; set; }

		#endregion

	}
}
