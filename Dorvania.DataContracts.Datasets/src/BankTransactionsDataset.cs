using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;
using Dorvania.Infrastructure.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Dorvania.DataContracts.Datasets
{
	/// <summary>
	/// A collection of bank transactions
	/// </summary>
	[DataContract]
	public class BankTransactionsDataset : IDataset
	{
		/// <summary>
		/// A collection of bank transactions
		/// </summary>
		[DataMember(Order = 1), FieldName("Bank Transactions"), Description("A collection of bank transactions")]
		public List<BankTransaction> BankTransactions { get; set; }

		/// <summary>
		/// The version of the dataset that this content was created against
		/// </summary>
		[DataMember(Order = 2), FieldName("Dorvania Data Standard Version")]
		[ContractVersionDescription]
		public string ContractVersion { get; set; }

		/// <summary>
		/// DataContractSerializer does not call this constructor, so a deserialized payload without
		/// BankTransactions leaves the list null. Only instances built in code start with an empty
		/// list.
		/// </summary>
		public BankTransactionsDataset()
		{
			// Each BankTransaction carries its own AccountId, so one dataset can mix transactions
			// from several accounts. BankTransactions, by contrast, scopes all lines to a single
			// AccountId. Amount and Balance are nullable here, so a transaction can be sent
			// without them. ClearedOnDate, Reconciled and TransactionType are not nullable, so
			// when they are absent they take default values: DateTime.MinValue, false and the
			// enum's zero value.
			this.BankTransactions = new List<BankTransaction>();
		}
	}

	/// <summary>
	/// Debits and credits on a given account
	/// </summary>
	[DataContract, FieldName("Bank Transaction"),  Description("Debits and credits on a given bank account")]
	public class BankTransaction : IDatasetEntity
	{
		/// <summary>
		/// The identifier for the transaction, unique for the company
		/// </summary>
		[DataMember(Order = 1), FieldName("Transaction ID"), Description("The identifier for the tranaction (where available), unique for the company")]
		public string Id { get; set; }

		/// <summary>
		/// The id for the account
		/// </summary>
		[DataMember(Order = 2), FieldName("Bank Account ID"), Description("The identifier for the bank account")]
		public string AccountId { get; set; }

		/// <summary>
		/// The date the transaction cleared with the disbursing bank
		/// </summary>
		[DataMember(Order = 3), FieldName("Cleared On Date"), Description("The date the transaction cleared with the originating bank")]
		public System.DateTime ClearedOnDate { get; set; }

		/// <summary>
		/// The description, or reference, of the transaction
		/// </summary>
		[DataMember(Order = 4), FieldName("Description"), Description("The description, or reference, of the transaction")]
		public string Description { get; set; }

		/// <summary>
		/// Has the transaction been reconciled
		/// </summary>
		[DataMember(Order = 5), FieldName("Is Reconciled?"), Description("The transaction has been reconciled against a nominal account activity")]
		public bool Reconciled { get; set; }

		/// <summary>
		/// The amount of the transaction
		/// </summary>
		[DataMember(Order = 6), FieldName("Amount"), Description("The total amount of the transaction")]
		public decimal? Amount { get; set; }

		/// <summary>
		/// The resulting balance of the given account
		/// </summary>
		[DataMember(Order = 7), FieldName("Balance"), Description("The resulting balance of the associated account after this transaction was cleared")]
		public decimal? Balance { get; set; }

		/// <summary>
		/// The type of posting
		/// </summary>
		[DataMember(Order = 8), FieldName("Transaction Type"), Description("The OFX transaction type for the transaction")]
		public TransactionType TransactionType { get; set; }

		/// <summary>
		/// The date the record was last modified in Dorvania
		/// </summary>
		[DataMember(Order = 9), FieldName("Modified Date"), ModifiedDateDescription]
		public System.DateTime? ModifiedDate { get; set; }

		/// <summary>
		/// The date the record was last modified in the source software
		/// </summary>
		[DataMember(Order = 10), FieldName("Source Modified Date"), SourceModifiedDateDescription]
		public System.DateTime? SourceModifiedDate { get; set; }
	}
}
