using System;
using System.Collections.Generic;
using Dorvania.QuickbooksDesktop.Contract.Interfaces;

namespace Dorvania.QuickbooksDesktop.Contract
{
    /// <summary>
    /// Payment of supplier bills. It has no sales tax code and so does not implement
    /// IHaveSalesTaxCodeRef.
    /// </summary>
    public class QbdBillPayment : IHasCurrencyRef, IHasQbdContractType
    {
        public string TxnId { get; set; }

        public DateTime? TimeCreated { get; set; }

        public DateTime? TimeModified { get; set; }

        public string EditSequence { get; set; }

        public int? TxnNumber { get; set; }

        /// <summary>
        /// Payee reference; other records use VendorRef for the same party.
        /// </summary>
        public QbdBaseRef PayeeEntityRef { get; set; }

        public QbdBaseRef APAccountRef { get; set; }

        public DateTime? TxnDate { get; set; }

        public QbdBaseRef BankAccountRef { get; set; }

        public double? Amount { get; set; }

        public QbdBaseRef CurrencyRef { get; set; }

        public double? ExchangeRate { get; set; }

        /// <summary>
        /// Amount converted at ExchangeRate; null when either is absent.
        /// </summary>
        public double? AmountInHomeCurrency { get; set; }

        public string RefNumber { get; set; }

        public string Memo { get; set; }

        /// <summary>
        /// If AddressBlock is not present for version 8.0 and later
        /// </summary>
        public QbdAddress Address { get; set; }

        /// <summary>
        /// Alternative form of the address; either Address or this may be filled.
        /// </summary>
        public QbdAddressBlock AddressBlock { get; set; }

        public bool? IsToBePrinted { get; set; }

        public string ExternalGuid { get; set; }

        /// <summary>
        /// Bills this payment is applied to, each with its own applied amount and discount.
        /// </summary>
        public IEnumerable<QbdAppliedToTransaction> AppliedToTxnRetList { get; set; }

        /// <summary>
        /// Accept at least one of AccessMode, OwnerId or DataExtName elements;
        /// they cannot be empty. Error X12314 is returned if these elements are left blank.
        /// </summary>
        public IEnumerable<QbdDataExtension> DataExtRetList { get; set; }

        /// <summary>
        /// Fixed to the class name; renaming the class changes the contract type.
        /// </summary>
        public string QbdContractType { get; } = nameof(QbdBillPayment);
    }
}
