using System;
using System.Collections.Generic;

using Dorvania.QuickbooksDesktop.Contract.Interfaces;

namespace Dorvania.QuickbooksDesktop.Contract
{
    /// <summary>
    /// Supplier credit. Its identifiers use TransactionId and TransactionNumber where the bill uses
    /// TxnId and TxnNumber, so mapping code must follow each name.
    /// </summary>
    public class QbdBillCreditNote : IHasCurrencyRef, IHaveSalesTaxCodeRef, IHasQbdContractType
    {
        public string TransactionId { get; set; }

        public DateTime? TimeCreated { get; set; }

        public DateTime? TimeModified { get; set; }

        public string EditSequence { get; set; }

        public int? TransactionNumber { get; set; }

        public QbdBaseRef VendorRef { get; set; }

        /// <summary>
        /// Named APAccountRef here, while QbdBill uses ApAccountRef.
        /// </summary>
        public QbdBaseRef APAccountRef { get; set; }

        public DateTime? TransactionDate { get; set; }

        public double? CreditAmount { get; set; }

        public QbdBaseRef CurrencyRef { get; set; }

        public double? ExchangeRate { get; set; }

        /// <summary>
        /// Credit converted at ExchangeRate into the home currency; null when either is absent.
        /// </summary>
        public double? CreditAmountInHomeCurrency { get; set; }

        public string RefNumber { get; set; }

        public string Memo { get; set; }

        public bool? IsTaxIncluded { get; set; }

        public QbdBaseRef SalesTaxCodeRef { get; set; }

        public string ExternalGuid { get; set; }

        // LinkedTransaction Add only - 6.0

        public IEnumerable<QbdLinkedTransaction> LinkedTransactionsList { get; set; }

        /// <summary>
        /// OR transaction type - either item line or expense line for 5.0
        /// </summary>
        public IEnumerable<QbdExpenseLineExtension> ExpenseLineRetList { get; set; }

        /// <summary>
        /// Item lines, held alongside ExpenseLineRetList.
        /// </summary>
        public IEnumerable<QbdOrItemLineExtension> ORItemLineRetList { get; set; }

        /// <summary>
        /// Read on its own and not computed from CreditAmount.
        /// </summary>
        public double? OpenAmount { get; set; }

        /// <summary>
        /// Accept at least one of AccessMode, OwnerId or DataExtName elements;
        /// they cannot be empty. Error X12314 is returned if these elements are left blank.
        /// </summary>
        public IEnumerable<QbdDataExtension> DataExtRetList { get; set; }

        /// <summary>
        /// Fixed to the class name; renaming the class changes the contract type.
        /// </summary>
        public string QbdContractType { get; } = nameof(QbdBillCreditNote);
    }
}
