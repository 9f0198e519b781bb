/*
 * Received payment record with customer, account, amount and currency details, plus lists of
 * applied-to transactions and data extensions. It exposes a fixed QbdContractType of "QbdPayment"
 * through IHasQbdContractType, so consumers can recognise the type by string.
 */
using System;
using System.Collections.Generic;
using Dorvania.QuickbooksDesktop.Contract.Interfaces;

namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdPayment : IHasCurrencyRef, IHasQbdContractType
    {
        public string TxnId { get; set; }
        public DateTime? TimeCreated { get; set; }
        public DateTime? TimeModified { get; set; }
        public string EditSequence { get; set; }
        public int? TxnNumber { get; set; }
        public QbdBaseRef CustomerRef { get; set; }
        public QbdBaseRef ARAccountRef { get; set; }
        public DateTime? TxnDate { get; set; }
        public string RefNumber { get; set; }
        public double? TotalAmount { get; set; }
        public QbdBaseRef CurrencyRef { get; set; }
        public double? ExchangeRate { get; set; }
        /// <summary>
        /// TotalAmount, ExchangeRate and TotalAmountInHomeCurrency are each stored as given; the
        /// class computes none of them.
        /// </summary>
        public double? TotalAmountInHomeCurrency { get; set; }
        public QbdBaseRef PaymentMethodRef { get; set; }
        public string Memo { get; set; }
        public QbdBaseRef DepositToAccountRef { get; set; }
        public QbdCreditCardTransactionInfo CreditCardTxnInfo { get; set; }
        public double? UnusedPayment { get; set; }
        public double? UnusedCredits { get; set; }
        public string ExternalGuid { get; set; }
        /// <summary>
        /// Both lists start null rather than empty, because neither has an initializer.
        /// </summary>
        public IEnumerable<QbdAppliedToTransaction> AppliedToTxnRetList { get; set; }
        public IEnumerable<QbdDataExtension> DataExtRetList { get; set; }
        /// <summary>
        /// Getter-only with an initializer, so every instance reports the same string and no setter
        /// exists to change it.
        /// </summary>
        public string QbdContractType { get; } = "QbdPayment";
    }
}
