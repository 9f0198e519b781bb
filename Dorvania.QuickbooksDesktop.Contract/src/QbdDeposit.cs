namespace Dorvania.QuickbooksDesktop.Contract
{
	#region Using Directives

	using global::Dorvania.QuickbooksDesktop.Contract.Interfaces;

	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;

	/// <summary>
	/// Represents a Deposit in Quickbooks Desktop.
	/// </summary>
	[ExcludeFromCodeCoverage]
	public class QbdDeposit : IHasCurrencyRef, IHasQbdContractType
	{
		#region Properties

		/// <summary>
		/// The QWC deposit id is your reference and key to how you reference deposits in QBD.
		/// </summary>
		public string Id { get; set; }

		/// <summary>
		/// The remaining members are nullable, so a deposit can be sent with only some of its
		/// fields filled in.
		/// </summary>
		public DateTime? TimeCreated { get; set; }
		public DateTime? TimeModified { get; set; }
		public string EditSequence { get; set; }
		public int? TxnNumber { get; set; }
		public QbdBaseRef DepositToAccountRef { get; set; }
		public DateTime? TxnDate { get; set; }
		/// <summary>
		/// In the currency named by CurrencyRef. DepositTotalInHomeCurrency holds the amount after
		/// conversion at ExchangeRate.
		/// </summary>
		public double? DepositTotal { get; set; }
		public QbdBaseRef CurrencyRef { get; set; }
		public double? ExchangeRate { get; set; }
		public double? DepositTotalInHomeCurrency { get; set; }
		public string Memo { get; set; }
		public QbdCashBackInfo CashBackInfo { get; set; }
		public string ExternalGuid { get; set; }
		public IEnumerable<QbdDepositLine> DepositLineList { get; set; }
		public IEnumerable<QbdDataExtension> DataExtRetList { get; set; }
		/// <summary>
		/// Read-only and fixed to the class name, so a consumer can tell the contract type apart
		/// after deserialising.
		/// </summary>
		public string QbdContractType { get; } = nameof(QbdDeposit);
		#endregion
	}

	#endregion
}
