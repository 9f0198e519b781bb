using System;
using System.Collections.Generic;
using Dorvania.QuickbooksDesktop.Contract.Interfaces;

namespace Dorvania.QuickbooksDesktop.Contract
{
    /// <summary>
    /// Shared fields for card charges and card credits. It carries no contract type, so each
    /// concrete class has to supply its own.
    /// </summary>
    public abstract class QbdCreditCardTxnBase : IHasCurrencyRef, IHaveSalesTaxCodeRef
    {
        /// <summary>
        /// The unique ID that QuickBooks gives to each QBD credit card charge transaction. 
        /// The TxnID is required for successful Mod, TxnDel, TxnVoid operations.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Nullable, so a missing timestamp reads as null.
        /// </summary>
        public DateTime? TimeCreated { get; set; }

        public DateTime? TimeModified { get; set; }

        /// <summary>
        /// Must be returned unchanged with a modify request.
        /// </summary>
        public string EditSequence { get; set; }

        /// <summary>
        /// Valid values are negative integers from -1 to -2147483648.
        /// </summary>
        public int? TxnNumber { get; set; }

        /// <summary>
        /// The card account the transaction is posted to.
        /// </summary>
        public QbdBaseRef AccountRef { get; set; }

        /// <summary>
        /// Optional. Name of the vendor, in the PayeeEntityRef you can specify the 
        /// vendor to whom the check is written.
        /// </summary>
        public QbdBaseRef PayeeEntityRef { get; set; }

        public DateTime? TxnDate { get; set; }

        public double? Amount { get; set; }

        public QbdBaseRef CurrencyRef { get; set; }

        public double? ExchangeRate { get; set; }

        /// <summary>
        /// Amount converted at ExchangeRate; null when either is absent.
        /// </summary>
        public double? AmountInHomeCurrency { get; set; }

        /// <summary>
        /// For credit card charges and credits: Optional. 
        /// If no value is supplied for this element a value of TXN_PRINT is set 
        /// when a transaction is added but no value is changed during a mod. In 
        /// QBD, this element is known as "TXN-PRINT".
        /// The maximum length is 11.
        /// </summary>
        public string RefNumber { get; set; }

        public string Memo { get; set; }

        /// <summary>
        /// Nullable, so an unknown value is distinct from false.
        /// </summary>
        public bool? IsTaxIncluded { get; set; }

        public QbdBaseRef SalesTaxCodeRef { get; set; }

        public string ExternalGuid { get; set; }

        /// <summary>
        /// Starting with QBD version 6.0 you can specify the transaction type for expense transactions. 
        /// Specifying the expense transaction type can impact sales tax amounts and affect 
        /// the sales tax information returned in qbXML. For more information, see the SDK 6.0 
        /// Transaction Line section under Details About Deprecated QBXML Elements.
        /// N/A for credit card transaction, expense account     
        /// </summary>
        public IEnumerable<QbdExpenseLineExtension> ExpenseLineRetList { get; set; }

        /// <summary>
        /// Item lines, held alongside ExpenseLineRetList.
        /// </summary>
        public IEnumerable<QbdOrItemLineExtension> ORItemLineRetList { get; set; }

        /// <summary>
        /// The DataExtRet element appears 0 or more times for each data extension value.
        /// Each DataExtRet element returns the data extension 
        /// for the specified OwnerID and Data Extension Name.
        /// </summary>
        public IEnumerable<QbdDataExtension> DataExtRetList { get; set; }
    }
}
