using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.Infrastructure.Serialization;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System;

namespace Dorvania.DataContracts.Datasets
{
	/// <summary>
	/// Bank Statement represents the activitiy of a specific account for a specified set of dates
	/// Strictly speaking our definition would be better called an account activity statement as we show all
	/// bank nominal account activity, not just those that would typically be present on a bank statement
	/// </summary>
	[DataContractKnownType(1000, typeof(BankStatementDataset))]
	[DataContract]
	public class BankStatementAccount : IDatasetEntity
	{
		/// <summary>
		/// The unique identifier used within the accounting package to identify the
		/// given account. Often this is an internally assigned identifier, not the account number
		/// </summary>
		[DataMember(Order = 1)]
		public string Id { get; set; }

		/// <summary>
		/// Name of the account as defined in the accounting package, not the organisation that manages the account
		/// </summary>
		[DataMember(Order = 2)]
		public string AccountName { get; set; }

		/// <summary>
		/// The beginning of the time the statement covers. For most implementations this will be the start of the month
		/// if the frequency is set to 'monthly'.
		/// </summary>
		[DataMember(Order = 3)]
		public System.DateTime FromDate { get; set; }

		/// <summary>
		/// THe end of the time period the statement covers. For most implementations this will be the end of the month
		/// if the frequency is set to 'monthly'
		/// </summary>
		[DataMember(Order = 4)]
		public System.DateTime ToDate { get; set; }

		/// <summary>
		/// The external reference given to each nominal account for a business.
		/// </summary>
		[DataMember(Order = 5)]
		public string NominalCode { get; set; }

		/// <summary>
		/// The sort code for the account in free format text
		/// </summary>
		[DataMember(Order = 6)]
		public string SortCode { get; set; }

		/// <summary>
		/// The account number for the account
		/// </summary>
		[DataMember(Order = 7)]
		public string AccountNumber { get; set; }

		/// <summary>
		/// The international bank account number of the account. Often used when making or receiving international
		/// payments
		/// </summary>
		[DataMember(Order = 8)]
		public string Iban { get; set; }

		/// <summary>
		/// What is the currency of the statement
		/// </summary>
		[DataMember(Order = 9)]
		public string Currency { get; set; }

		/// <summary>
		/// What is the balance of the given account
		/// </summary>
		[DataMember(Order = 10)]
		public decimal? Balance { get; set; }

		/// <summary>
		/// What is the available balance of the given account
		/// </summary>
		[DataMember(Order = 11)]
		public decimal? AvailableBalance { get; set; }

		/// <summary>
		/// The date the record was last modified in Dorvania
		/// </summary>
		[DataMember(Order = 12)]
		public System.DateTime? ModifiedDate { get; set; }

		/// <summary>
		/// The date the record was last modified in the source software
		/// </summary>
		[DataMember(Order = 13)]
		public System.DateTime? SourceModifiedDate { get; set; }

		/// <summary>
		/// The preauthorised overdraft limit of an account
		/// </summary>
		[DataMember(Order = 14)]
		public decimal? OverdraftLimit { get; set; }

		/// <summary>
		/// The institution of the account
		/// </summary>
		[DataMember(Order = 15)]
		public string Institution { get; set; }
	}

}
