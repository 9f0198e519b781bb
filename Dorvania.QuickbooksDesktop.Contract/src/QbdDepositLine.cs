namespace Dorvania.QuickbooksDesktop.Contract
{
	#region Using Directives

	using System.Diagnostics.CodeAnalysis;

	#endregion

	/// <summary>
	/// Represents a Deposit line item in Quickbooks Desktop.
	/// </summary>
	[ExcludeFromCodeCoverage]
	public class QbdDepositLine
	{
		#region Properties

		/// <summary>
		/// Gets or sets the transaction type.
		/// </summary>
		public string TxnType { get; set; }

		/// <summary>
		/// The remaining fields are nullable. An unset Amount stays null and is not read as zero.
		/// </summary>
		public string TxnId { get; set; }
		public string TxnLineID { get; set; }
		public string PaymentTxnLineID { get; set; }
		public QbdBaseRef EntityRef { get; set; }
		public QbdBaseRef AccountRef { get; set; }
		public string Memo { get; set; }
		public string CheckNumber { get; set; }
		public QbdBaseRef PaymentMethodRef { get; set; }
		public QbdBaseRef ClassRef { get; set; }
		public double? Amount { get; set; }

		#endregion
	}
}
