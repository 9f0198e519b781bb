using Dorvania.DataContracts.Datasets.DataInterfaces;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorvania.DataContracts.Datasets
{
	/// <summary>
	/// Holds the lines of a single account, so AccountId is given once for the whole set.
	/// BankTransaction, by contrast, carries AccountId on each record.
	/// </summary>
	[DataContract]
	public class BankTransactions : IDataset
	{
		/// <summary>
		/// The identifier of the bank account
		/// </summary>
		[DataMember(Order = 1)]
		public string AccountId { get; set; }

		/// <summary>
		/// A collection of banking activity associated with a given account
		/// </summary>
		[DataMember(Order = 2)]
		public List<BankStatementLine> Transactions { get; set; }

		/// <inheritdoc />
		[DataMember(Order = 3)]
		public string ContractVersion { get; set; }

		/// <summary>
		/// This constructor is not run during DataContract deserialization, so Transactions is null
		/// if the member was absent.
		/// </summary>
		public BankTransactions()
		{
			Transactions = new List<BankStatementLine>();
		}
	}
}
