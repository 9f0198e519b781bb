using System;
using System.Collections.Generic;
using Dorvania.QuickbooksDesktop.Contract.Interfaces;

namespace Dorvania.QuickbooksDesktop.Contract
{
    /// <summary>
    /// Customer credit note. Its property names differ from the upstream element names
    /// (LinkedTransactions, CreditNoteLines, DataExtensions), so any mapping has to pair them by
    /// hand.
    /// </summary>
    public class QbdCreditNote : IHasCurrencyRef, IHasQbdContractType
    {
        public string TransactionId { get; set; }

        public DateTime? TimeCreated { get; set; }

        public DateTime? TimeModified { get; set; }

        public string EditSequence { get; set; }

        public int? TransactionNumber { get; set; }

        public QbdBaseRef CustomerRef { get; set; }

        /// <summary>
        /// Optional class grouping for the note.
        /// </summary>
        public QbdBaseRef ClassRef { get; set; }

        /// <summary>
        /// Receivables account reference. The property name ends in "Refe" and has to be matched
        /// exactly by any code that maps it.
        /// </summary>
        public QbdBaseRef ARAccountRefe { get; set; }

        public QbdBaseRef TemplateRef { get; set; }

        public DateTime? TransactionDate { get; set; }

        public string RefNumber { get; set; }

        public QbdAddress BillAddress { get; set; }

        /// <summary>
        /// Address as free lines, alongside the structured BillAddress; either may be null.
        /// </summary>
        public QbdAddressBlock BillAddressBlock { get; set; }

        public QbdAddress ShipAddress { get; set; }

        public QbdAddressBlock ShipAddressBlock { get; set; }

        public bool? IsPending { get; set; }

        public string PONumber { get; set; }

        public QbdBaseRef TermsRef { get; set; }

        public DateTime? DueDate { get; set; }

        public QbdBaseRef SalesRepRef { get; set; }

        public string FOB { get; set; }

        public DateTime? ShipmentDate { get; set; }

        public QbdBaseRef ShipMethod { get; set; }

        /// <summary>
        /// Read as given; SubTotal, SalesTaxTotal and TotalAmount are not computed from one another
        /// here.
        /// </summary>
        public double? SubTotal { get; set; }

        public QbdBaseRef ItemSalesTaxRef { get; set; }

        /// <summary>
        /// Stored as the value read and not applied to SubTotal in this class.
        /// </summary>
        public double? SalesTaxPercentage { get; set; }

        public double? SalesTaxTotal { get; set; }

        public double? TotalAmount { get; set; }

        /// <summary>
        /// Credit still unused; CreditRemainingInHomeCurrency is the same figure at ExchangeRate.
        /// </summary>
        public double? CreditRemaining { get; set; }

        public QbdBaseRef CurrencyRef { get; set; }

        public double? ExchangeRate { get; set; }

        public double? CreditRemainingInHomeCurrency { get; set; }

        public string Memo { get; set; }

        public QbdBaseRef CustomerMessageRef { get; set; }

        public bool? IsToBePrinted { get; set; }

        public bool? IsToBeEmailed { get; set; }

        public bool? IsTaxIncluded { get; set; }

        /// <summary>
        /// Named CustomerSalesTaxCodeRef, so the class does not implement IHaveSalesTaxCodeRef.
        /// </summary>
        public QbdBaseRef CustomerSalesTaxCodeRef { get; set; }

        /// <summary>
        /// Other field that you can use for tracking and searching (8.0)
        /// </summary>
        public string Other { get; set; }

        /// <summary>
        /// Globally unique identifier. You may define the ExternalGUID when storing a transaction
        /// in more than one QuickBooks company file. It is best practice to have one unique 
        /// ExternalGUID per transaction instance.You CANNOT modify this field after
        /// a transaction has been added to QuickBooks.If you attempt to modify this field during an Add or Modify
        /// operation, the request will be rejected and an error message will be returned
        /// in the status attributes.
        /// </summary>
        public string ExternalGuid { get; set; }

        public IEnumerable<QbdLinkedTransaction> LinkedTransactions { get; set; }

        /// <summary>
        /// Each entry may hold either a single line or a line group.
        /// </summary>
        public IEnumerable<QbdORCreditNoteLineRet> CreditNoteLines { get; set; }

        public QbdDiscountLine DiscountLine { get; set; }

        public QbdSaleTaxLine SalesTaxLine { get; set; }

        public QbdShippingLine ShippingLine { get; set; }

        public IEnumerable<QbdDataExtension> DataExtensions { get; set; }

        /// <summary>
        /// Fixed to the class name; renaming the class changes the contract type.
        /// </summary>
        public string QbdContractType { get; } = nameof(QbdCreditNote);
    }
}
