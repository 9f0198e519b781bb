using System;
using System.Collections.Generic;
using Dorvania.QuickbooksDesktop.Contract.Interfaces;

namespace Dorvania.QuickbooksDesktop.Contract
{
    /// <summary>
    /// Account record as read from the company file. Every property is nullable or a reference, so
    /// an element absent from the source stays null rather than defaulting to zero or false.
    /// </summary>
    public class QbdAccount : IHasCurrencyRef, IHaveSalesTaxCodeRef, IHasQbdContractType
    {
        /// <summary>
        /// Identifier of the account within the list; other records point at it through a
        /// QbdBaseRef.
        /// </summary>
        public string ListID { get; set; }

        public DateTime? TimeCreated { get; set; }

        public DateTime? TimeModified { get; set; }

        /// <summary>
        /// Must be sent back unchanged with any modify request, so keep it exactly as it was read.
        /// </summary>
        public string EditSequence { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Name together with the names of its parent accounts, which is why it can differ from
        /// Name for subaccounts.
        /// </summary>
        public string FullName { get; set; }

        public bool? IsActive { get; set; }

        public QbdBaseRef ParentRef { get; set; }

        /// <summary>
        /// Depth below the top level, read together with ParentRef.
        /// </summary>
        public int? SubLevel { get; set; }

        /// <summary>
        /// Valid values are:
        /// AccountsPayable, AccountsReceivable, CreditCard, COGS, Expense, OtherExpense,
        /// FixedAsset, Bank, Income, OtherIncome, LongTermLiability, Equity, OtherCurrentLiability,
        /// OtherCurrentAsset, NonPosting
        /// </summary>
        public string AccountType { get; set; }

        /// <summary>
        /// The valid values vary by AccountType. See the QBD SDK user guide for a full list of values.
        /// </summary>
        public string DetailAccountType { get; set; }

        /// <summary>
        /// Valid values are: None, AccumulatedDepletion, AccumulatedDepreciation, Loan, Retained,
        /// Dividend, DividendPayable, OtherAssets, OtherLongTermAssets, Insurance, PaypalAccount.
        /// </summary>
        public string SpecialAccountType { get; set; }

        /// <summary>
        /// Indicates whether the account is tax-related.
        /// </summary>
        public bool? IsTaxAccount { get; set; }

        public string AccountNumber { get; set; }
        public string BankNumber { get; set; }

        public string LastCheckNumber { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// The amount of money in the account in its own currency. Hidden if the
        /// company file does not have multicurrency enabled
        /// </summary>
        public double? Balance { get; set; }

        /// <summary>
        /// The sum of Balance amounts for each of the subaccounts below this one. If the account
        /// has no subaccounts, this element has the same value as Balance. Hidden if the company
        /// file does not have multicurrency enabled
        /// </summary>
        public double? TotalBalance { get; set; }

        public QbdBaseRef SalesTaxCodeRef { get; set; }

        public QbdAccountTaxLineInfo TaxLineInfoRet { get; set; }

        /// <summary>
        /// Used for categorizing accounts into operating, financing, or investing.
        /// Valid values are: NA, Operating, Financing, and Investing. For more information,
        /// see the CashFlowClassification section in the QBD user guide.
        /// </summary>
        public string CashFlowClassification { get; set; }

        /// <summary>
        /// The reference to the Account's currency. Hidden if the company file does not
        /// have multicurrency enabled.
        /// </summary>
        public QbdBaseRef CurrencyRef { get; set; }

        /// <summary>
        /// Possible contents: including/excluding optional elements this is the simplified representation for header information
        /// </summary>
        public IEnumerable<QbdDataExtension> DataExtensionsList { get; set; }

        /// <summary>
        /// Fixed to the class name and get-only, so renaming the class changes the contract type
        /// seen by other services.
        /// </summary>
        public string QbdContractType { get; } = nameof(QbdAccount);
    }
}
