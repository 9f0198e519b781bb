/*
 * Defines the serialisable shape of account transactions: a dataset wrapping a list of
 * AccountTransaction records plus a contract version. Each transaction names the bank account it
 * was recorded against through an AccountRef and carries a signed TotalAmount and currency
 * details. It splits the money across AccountTransactionLine entries, each pointing at a linked
 * record through a RecordRef. IsSparseDeleted recognises a record reduced to its Id as a
 * tombstone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;
using Dorvania.Infrastructure.Serialization;

namespace Dorvania.DataContracts.Datasets
{
    /// <summary>
    /// Dataset for the Account Transactions Data Type.
    /// </summary>
    [DataContract]
    public class AccountTransactionsDataset : IDataset
    {
        /// <summary>
        /// Starts the list empty, so a dataset built with new can be added to without a null check.
        /// </summary>
        public AccountTransactionsDataset()
        {
            AccountTransactions = new List<AccountTransaction>();
        }


        [DataMember(Order = 1)]
        [FieldName("Account Transactions")]
        [Description("A collection of account transactions for a company")]
        public List<AccountTransaction> AccountTransactions { get; set; }

        [DataMember(Order = 2)]
        [FieldName("Dorvania Data Standard Version")]
        [ContractVersionDescription]
        public string ContractVersion { get; set; }
    }

    /// <summary>
    /// account transactions can be: sales receipts, spent money, received money, and transfer.
    /// </summary>
    [DataContract]
    [FieldName("Account Transactions")]
    [Description("")]
    public class AccountTransaction : IDatasetEntity, IDatasetHasCurrency, IDatasetHasCurrencyRate, IDatasetCanBeSparseDeleted
    {
        private const string AccountTransactionName = "account transaction";

        /// <summary>
        /// Starts Lines empty. IsSparseDeleted does not look at Lines, so a tombstone still carries
        /// this empty list.
        /// </summary>
        public AccountTransaction()
        {
            Lines = new List<AccountTransactionLine>();
        }

        /// <summary>
        /// Id and TransactionId are separate strings; IsSparseDeleted needs Id set and
        /// TransactionId null.
        /// </summary>
        [DataMember(Order = 100)]
        [FieldName("Unique Account Transaction ID")]
        [IdDescription("account transaction", "to bank account")]
        public string Id { get; set; }

        [DataMember(Order = 200)]
        [FieldName("Account Transaction ID")]
        [IdDescription("account transaction", "account")]
        public string TransactionId { get; set; }

        [DataMember(Order = 300)]
        [FieldName("Note")]
        [Description("The note attached to this account transaction")]
        public string Note { get; set; }

        [DataMember(Order = 400)]
        [FieldName("Bank Account Reference")]
        [Description("The bank account this account transaction was recorded against")]
        public AccountRef BankAccountRef { get; set; }

        /// <summary>
        /// Date, CurrencyRate and TotalAmount are non-nullable, so an unset value reads as
        /// default(DateTime) or 0, which is exactly what IsSparseDeleted tests for.
        /// </summary>
        [DataMember(Order = 500)]
        [FieldName("Transaction Date")]
        [Description("The date of the account transaction")]
        public DateTime Date { get; set; }

        [DataMember(Order = 600)]
        [FieldName("Status")]
        [StatusDescription("account transaction")]
        public AccountTransactionStatus Status { get; set; }

        [DataMember(Order = 700)]
        [FieldName("Currency")]
        [CurrencyDescription("account transaction")]
        public string Currency { get; set; }

        [DataMember(Order = 800)]
        [FieldName("Currency Exchange Rate")]
        [CurrencyRateDescription("account transaction")]
        public decimal CurrencyRate { get; set; }

        [DataMember(Order = 900)]
        [FieldName("Account Transaction Lines")]
        [Description("Collection of lines that detail allocations of money to or from the account transaction")]
        public List<AccountTransactionLine> Lines { get; set; }

        /// <summary>
        /// The sign gives the direction: +250 is money into the bank account and -250 is money
        /// leaving it.
        /// </summary>
        [DataMember(Order = 1000)]
        [FieldName("Total Amount")]
        [Description("The total amount in to or out of the bank account. " +
                     "Positive amounts are money coming in to the account; " +
                     "negative amounts are money leaving the account. This is the same for credit and debit accounts.")]
        public decimal TotalAmount { get; set; }

        [DataMember(Order = 1100)]
        [FieldName("Modified Date")]
        [ModifiedDateDescription]
        public DateTime? ModifiedDate { get; set; }

        [DataMember(Order = 1200)]
        [FieldName("Source Modified Date")]
        [SourceModifiedDateDescription]
        public DateTime? SourceModifiedDate { get; set; }

        /// <summary>
        /// True for a tombstone that carries only Id, with every other scalar at its default. Date
        /// is default(DateTime), Status is Unknown, and CurrencyRate and TotalAmount are 0.
        /// Lines, ModifiedDate and SourceModifiedDate are not checked.
        /// </summary>
        public bool IsSparseDeleted()
        {
            // Worked example: Id "t1" with everything else unset passes. A transaction with
            // CurrencyRate 1, a non-zero TotalAmount or any Date set fails. A null Id fails first,
            // because && short-circuits.
            return Id != null && TransactionId == null && Note   == null && BankAccountRef == null &&
                   Date == default(DateTime) && Status == AccountTransactionStatus.Unknown
                   && Currency == null && CurrencyRate == 0 && TotalAmount == 0;
        }
    }

    /// <summary>
    /// Allocations of money to or from the account transaction.
    /// </summary>
    [DataContract]
    [FieldName("Account Transaction Line")]
    [Description("Allocations of money to or from the account transaction")]
    public class AccountTransactionLine
    {
        [DataMember(Order = 100)]
        [FieldName("Description")]
        [Description("The description for the allocation")]
        public string Description { get; set; }

        [DataMember(Order = 200)]
        [FieldName("Linked record reference")]
        [Description("The record this line was allocated to")]
        public RecordRef RecordRef { get; set; }

        /// <summary>
        /// Amount is a plain decimal, so an unset line amount reads as 0.
        /// </summary>
        [DataMember(Order = 300)]
        [FieldName("Amount")]
        [Description("The amount allocated using this line")]
        public decimal Amount { get; set; }
    }
}
