namespace Dorvania.QuickbooksDesktop.Contract
{
	/// <summary>
	/// Credit side of a journal line. Its members match QbdJournalDebitLine, so a change made to
	/// one should be made to the other.
	/// </summary>
	public class QbdJournalCreditLine
	{
		#region Properties

		/// <summary>
		/// Gets or sets Id.
		/// </summary>
		public string Id { get; set; }
		/// <summary>
		/// Gets or sets AccountRef.
		/// </summary>
		public QbdBaseRef AccountRef { get; set; }
		/// <summary>
		/// Gets or sets Amount.
		/// </summary>
		public double? Amount { get; set; }
		/// <summary>
		/// Gets or sets TaxAmount.
		/// </summary>
		public double? TaxAmount { get; set; }
		/// <summary>
		/// Gets or sets Memo.
		/// </summary>
		public string Memo { get; set; }
		/// <summary>
		/// Gets or sets EntityRef.
		/// </summary>
		public QbdBaseRef EntityRef { get; set; }
		/// <summary>
		/// Gets or sets ClassRef.
		/// </summary>
		public QbdBaseRef ClassRef { get; set; }
		/// <summary>
		/// Gets or sets ItemSalesTaxRef.
		/// </summary>
		public QbdBaseRef ItemSalesTaxRef { get; set; }
		/// <summary>
		/// Gets or sets BillableStatus.
		/// </summary>
		public string BillableStatus { get; set; }
		/// <summary>
		/// Gets or sets DefMacro.
		/// </summary>
		public string DefMacro { get; set; }

		#endregion
	}
}
