namespace Dorvania.QuickbooksDesktop.Contract
{
	#region Using Directives

	using global::Dorvania.QuickbooksDesktop.Contract.Interfaces;

	using System;
	using System.Collections.Generic;

	#endregion

	/// <summary>
	/// Represents a Journal Entry in Quickbooks Desktop.
	/// </summary>
	public class QbdJournalEntry : IHasCurrencyRef, IHasQbdContractType
	{
		#region Properties

		/// <summary>
		/// Gets or sets Id.
		/// </summary>
		public string Id { get; set; }
		/// <summary>
		/// Gets or sets TimeCreated.
		/// </summary>
		public DateTime? TimeCreated { get; set; }
		/// <summary>
		/// Gets or sets TimeModified.
		/// </summary>
		public DateTime? TimeModified { get; set; }
		/// <summary>
		/// Gets or sets EditSequence.
		/// </summary>
		public string EditSequence { get; set; }
		/// <summary>
		/// Gets or sets TransactionNumber.
		/// </summary>
		public int? TransactionNumber { get; set; }
		/// <summary>
		/// Gets or sets TransactionDate.
		/// </summary>
		public DateTime? TransactionDate { get; set; }
		/// <summary>
		/// Gets or sets RefNumber.
		/// </summary>
		public string RefNumber { get; set; }
		/// <summary>
		/// Gets or sets Memo.
		/// </summary>
		public string Memo { get; set; }
		/// <summary>
		/// Gets or sets IsAdjustment.
		/// </summary>
		public bool? IsAdjustment { get; set; }
		/// <summary>
		/// Gets or sets IsHomeCurrencyAdjustment.
		/// </summary>
		public bool? IsHomeCurrencyAdjustment { get; set; }
		/// <summary>
		/// Nullable flag saying whether the line amounts are entered in the home currency rather
		/// than in CurrencyRef.
		/// </summary>
		public bool? IsAmountsEnteredInHomeCurrency { get; set; }
		/// <summary>
		/// Gets or sets CurrencyRef.
		/// </summary>
		public QbdBaseRef CurrencyRef { get; set; }
		/// <summary>
		/// Gets or sets ExchangeRate.
		/// </summary>
		public float? ExchangeRate { get; set; }
		/// <summary>
		/// Gets or sets ExternalGuid.
		/// </summary>
		public string ExternalGuid { get; set; }
		/// <summary>
		/// Gets or sets JournalLineList.
		/// </summary>
		public IEnumerable<QbdJournalLine> JournalLineList { get; set; }
		/// <summary>
		/// Gets or sets DataExt.
		/// </summary>
		public IEnumerable<QbdDataExtension> DataExtensions { get; set; }
		/// <summary>
		/// Read-only and fixed to the class name, so a consumer can identify the contract after
		/// deserialising.
		/// </summary>
		public string QbdContractType { get; } = nameof(QbdJournalEntry);

		#endregion
	}
}
