using System.Collections.Generic;
using System.Runtime.Serialization;
using Dorvania.Infrastructure.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using System.ComponentModel;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;

namespace Dorvania.DataContracts.Datasets
{
	/// <summary>
	/// A collection of bank accounts
	/// </summary>
	[DataContract]
	public class BankAccountsDataset : IDataset
	{
		/// <summary>
		/// A collection of bank accounts
		/// </summary>
		[DataMember(Order = 1), FieldName("Bank Accounts"), Description("A collection of bank accounts")]
		public List<BankAccount> BankAccounts { get; set; }

		/// <summary>
		/// The version of the dataset that this content was created against
		/// </summary>
		[DataMember(Order = 2), FieldName("Dorvania Data Standard Version")]
		[ContractVersionDescription]
		public string ContractVersion { get; set; }

		/// <summary>
		/// DataContractSerializer does not call this constructor when deserializing, so the list is
		/// null if BankAccounts is absent from the payload. Callers reading deserialized data
		/// should allow for that.
		/// </summary>
		public BankAccountsDataset()
		{
			// A newly built dataset starts with an empty list rather than null, so callers can add
			// accounts without checking first.
			BankAccounts = new List<BankAccount>();
		}
	}

	/// <summary>
	/// An account that bank transactions may be recorded against
	/// </summary>
	[DataContract, FieldName("Bank Account"), Description("An account that bank transactions may be recorded against")]
	public class BankAccount : IDatasetEntity, IDatasetCanBeSparseDeleted
	{
		/// <summary>
		/// The identifier for the bank account, unique for the company
		/// </summary>
		[DataMember(Order = 1), FieldName("Bank Account ID"), Description("The identifier for the bank account, unique for the company")]
		public string Id { get; set; }

		/// <summary>
		/// The name of the account in the originating system
		/// </summary>
		[DataMember(Order = 2), FieldName("Name"), Description("The name of the bank account in the originating system")]
		public string AccountName { get; set; }

		/// <summary>
		/// The external reference given to each nominal account for a business.
		/// </summary>
		[DataMember(Order = 3), FieldName("Nominal Code"), Description("The external reference given to each nominal account for a business")]
		public string NominalCode { get; set; }

		/// <summary>
		/// The sort code for the account
		/// </summary>
		[DataMember(Order = 4), FieldName("Sort Code"), Description("The sort code for the bank account")]
		public string SortCode { get; set; }

		/// <summary>
		/// The account number for the account
		/// </summary>
		[DataMember(Order = 5), FieldName("Account Number"), Description("The account number for the bank account")]
		public string AccountNumber { get; set; }

		/// <summary>
		/// The international banking account number of the account. Often used when making or receiving international payments.
		/// </summary>
		[DataMember(Order = 6), FieldName("IBAN"), Description("The international bank account number of the account. Often used when making or receiving international payments")]
		public string IBan { get; set; }

		/// <summary>
		/// The currency of the account
		/// </summary>
		[DataMember(Order = 7), FieldName("Currency"), Description("The currency of the bank account")]
		public string Currency { get; set; }

		/// <summary>
		/// The balance of the account
		/// </summary>
		[DataMember(Order = 8), FieldName("Balance"), Description("The balance of the bank account")]
		public decimal? Balance { get; set; }

		/// <summary>
		/// The available balance of the account
		/// </summary>
		[DataMember(Order = 9), FieldName("Available Balance"), Description("The available balance of the bank account")]
		public decimal? AvailableBalance { get; set; }

		/// <summary>
		/// The date the record was last modified in Dorvania
		/// </summary>
		[DataMember(Order = 10), FieldName("Modified Date"), ModifiedDateDescription]
		public System.DateTime? ModifiedDate { get; set; }

		/// <summary>
		/// The date the record was last modified in the source software
		/// </summary>
		[DataMember(Order = 11), FieldName("Source Modified Date"), SourceModifiedDateDescription]
		public System.DateTime? SourceModifiedDate { get; set; }

		/// <summary>
		/// The preauthorised overdraft limit of an account
		/// </summary>
		[DataMember(Order = 12), FieldName("Overdraft Limit"), Description("The pre-arranged overdraft limit of the account")]
		public decimal? OverdraftLimit { get; set; }

		/// <summary>
		/// The institution of the account
		/// </summary>
		[DataMember(Order = 13), FieldName("Institution"), Description("The institution of the bank account")]
		public string Institution { get; set; }

		/// <summary>
		/// Determines whether this instance is sparse deleted.
		/// </summary>
		/// <returns><c>true</c> if this instance is sparse deleted; otherwise, <c>false</c>.</returns>
		public bool IsSparseDeleted()
		{
			// A record counts as a deletion stub only when it still has an Id and every other
			// checked field is null. For example, an account sent with only Id "A1" returns true.
			// The same account with Balance 0 returns false, because 0 is a value, not null.
			// Institution is part of the check as well, so any value there makes the result false.
			return
				(Id != null) &&
				(ModifiedDate == null) &&
				(SourceModifiedDate == null) &&
				(AccountName == null) &&
				(NominalCode == null) &&
				(SortCode == null) &&
				(AccountNumber == null) &&
				(IBan == null) &&
				(Currency == null) &&
				(Balance == null) &&
				(AvailableBalance == null) &&
				(OverdraftLimit == null) &&
				(Institution == null);
		}
	}
}
