/*
 * Represents one invoice as a set of nullable properties covering references, addresses, totals,
 * flags and lines. OrInvoiceLines holds the line entries through QbdOrInvoiceLine, while
 * DiscountLineRet, SalesTaxLine and ShippingLine each hold one extra line. CurrencyRef satisfies
 * IHasCurrencyRef, and the fixed QbdContractType satisfies IHasQbdContractType.
 */
namespace Dorvania.QuickbooksDesktop.Contract
{
	#region Using Directives

	using global::Dorvania.QuickbooksDesktop.Contract.Interfaces;

	using System;
	using System.Collections.Generic;

	#endregion

	/// <summary>
	/// Represents a Invoice in Quickbooks Desktop.
	/// </summary>
	public class QbdInvoice : IHasCurrencyRef, IHasQbdContractType
	{
		#region Properties

		/// <summary>
		/// The QBD invoice id is your reference and key to how you reference invoices in QBD.
		/// </summary>
		public string Id { get; set; }
		public double? AppliedAmount { get; set; }
		public QbdBaseRef ArAccountRef { get; set; }
		public double? BalanceRemaining { get; set; }
		public double? BalanceRemainingInHomeCurrency { get; set; }
		/// <summary>
		/// Each address comes in two shapes, QbdAddress and QbdAddressBlock, set separately for
		/// billing here and for shipping below.
		/// </summary>
		public QbdAddress BillAddress { get; set; }
		public QbdAddressBlock BillAddressBlock { get; set; }
		public QbdBaseRef ClassRef { get; set; }
		public QbdBaseRef CurrencyRef { get; set; }
		public QbdBaseRef CustomerMsgRef { get; set; }
		public QbdBaseRef CustomerRef { get; set; }
		public QbdBaseRef CustomerSalesTaxCodeRef { get; set; }
		public IEnumerable<QbdDataExtension> DataExtensions { get; set; }
		public QbdDiscountLine DiscountLineRet { get; set; }
		public DateTime? DueDate { get; set; }
		public string EditSequence { get; set; }
		/// <summary>
		/// ExchangeRate is float? while the amount fields are double?, so a value taken from a
		/// double needs an explicit cast.
		/// </summary>
		public float? ExchangeRate { get; set; }
		public string ExternalGuid { get; set; }
		public string Fob { get; set; }
		public bool? IsFinanceCharge { get; set; }
		public bool? IsPaid { get; set; }
		public bool? IsPending { get; set; }
		public bool? IsTaxIncluded { get; set; }
		public bool? IsToBeEmailed { get; set; }
		public bool? IsToBePrinted { get; set; }
		public QbdBaseRef ItemSalesTaxRef { get; set; }
		public IEnumerable<QbdLinkedTransaction> LinkedTransactions { get; set; }
		public string Memo { get; set; }
		/// <summary>
		/// Each QbdOrInvoiceLine carries an InvoiceLine, an InvoiceLineGroups group and an OrType
		/// string.
		/// </summary>
		public IEnumerable<QbdOrInvoiceLine> OrInvoiceLines { get; set; }
		public string Other { get; set; }
		public string PoNumber { get; set; }
		public string RefNumber { get; set; }
		public QbdBaseRef SalesRepRef { get; set; }
		public QbdSaleTaxLine SalesTaxLine { get; set; }
		public double? SalesTaxPercentage { get; set; }
		public double? SalesTaxTotal { get; set; }
		public QbdAddress ShipAddress { get; set; }
		public QbdAddressBlock ShipAddressBlock { get; set; }
		public DateTime? ShipDate { get; set; }
		public QbdBaseRef ShipMethodRef { get; set; }
		public QbdShippingLine ShippingLine { get; set; }
		public double? Subtotal { get; set; }
		public double? SuggestedDiscountAmount { get; set; }
		public DateTime? SuggestedDiscountDate { get; set; }
		public QbdBaseRef TemplateRef { get; set; }
		public QbdBaseRef TermsRef { get; set; }
		public DateTime? TimeCreated { get; set; }
		public DateTime? TimeModified { get; set; }
		public DateTime? TransactionDate { get; set; }
		public int? TransactionNumber { get; set; }
		/// <summary>
		/// Get-only and set at construction to "QbdInvoice", so every instance reports the same
		/// contract type and callers cannot change it.
		/// </summary>
		public string QbdContractType { get; } = nameof(QbdInvoice);
		#endregion
	}
}
