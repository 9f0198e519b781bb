using System;
using System.Collections.Generic;
using Dorvania.QuickbooksDesktop.Contract.Interfaces;

namespace Dorvania.QuickbooksDesktop.Contract
{
    /// <summary>
    /// Supplier bill. Amounts are nullable doubles, so absent values stay null.
    /// </summary>
    public class QbdBill: IHasCurrencyRef, IHaveSalesTaxCodeRef, IHasQbdContractType
    {
        /// <summary>
        /// Typed as object, so its content is not constrained by this contract.
        /// </summary>
        public object Type { get; set; }

        public string TxnId { get; set; }

        public DateTime? TimeCreated { get; set; }

        public DateTime? TimeModified { get; set; }

        /// <summary>
        /// Must accompany any modify request unchanged.
        /// </summary>
        public string EditSequence { get; set; }

        public int? TxnNumber { get; set; }

        public QbdBaseRef VendorRef { get; set; }

        public QbdAddress VendorAddress { get; set; }

        public QbdBaseRef ApAccountRef { get; set; }

        public DateTime? TxnDate { get; set; }

        public DateTime? DueDate { get; set; }

        public double? AmountDue { get; set; }

        public QbdBaseRef CurrencyRef { get; set; }

        public double? ExchangeRate { get; set; }

        /// <summary>
        /// Present only when a currency and exchange rate apply; null otherwise.
        /// </summary>
        public double? AmountDueInHomeCurrency { get; set; }

        public string RefNumber { get; set; }

        public QbdBaseRef TermsRef { get; set; }

        public string Memo { get; set; }

        public bool? IsTaxIncluded { get; set; }

        public QbdBaseRef SalesTaxCodeRef { get; set; }

        /// <summary>
        /// Nullable, so an unknown paid state is distinct from false.
        /// </summary>
        public bool? IsPaid { get; set; }
            
        /// <summary>
        /// Globally unique identifier. You may define the ExternalGUID when storing a transaction
        /// in more than one QuickBooks company file. It is best practice to have one unique 
        /// ExternalGUID per transaction instance.You CANNOT modify this field after
        /// a transaction has been added to QuickBooks.If you attempt to modify this field during an Add or Modify
        /// operation, the request will be rejected and an error message will be returned
        /// in the status attributes.
        /// </summary>
        public string ExternalGuid { get; set; }

        public IEnumerable<QbdLinkedTransaction> LinkedTxnList { get; set; }

        /// <summary>
        /// A bill can carry expense lines, item lines or both, each in its own list.
        /// </summary>
        public IEnumerable<QbdExpenseLineExtension> ExpenseLineRetList { get; set; }

        public IEnumerable<QbdOrItemLineExtension> ORItemLineRetList { get; set; }

        /// <summary>
        /// Read separately from AmountDue; the two are not derived from each other here.
        /// </summary>
        public double? OpenAmount { get; set; }

        public IEnumerable<QbdDataExtension> DataExtRetList { get; set; }

        /// <summary>
        /// Fixed to the class name; renaming the class changes the contract type.
        /// </summary>
        public string QbdContractType { get; } = nameof(QbdBill);
    }
}
