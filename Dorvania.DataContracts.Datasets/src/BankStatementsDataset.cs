using Dorvania.DataContracts.Datasets.DataInterfaces;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorvania.DataContracts.Datasets
{
	/// <summary>
	/// A collection of bank statements
	/// </summary>
	[DataContract]
	public class BankStatementsDataset : IDataset
	{
		/// <summary>
		/// A collection of bank statements
		/// </summary>
		[DataMember(Order = 1)]
		public List<BankStatementDataset> Statements { get; set; }

		/// <summary>
		/// The version of the dataset that this content was created against
		/// </summary>
		[DataMember(Order = 2)]
		public string ContractVersion { get; set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="BankStatementsDataset"/> class.
		/// </summary>
		public BankStatementsDataset()
		{
			// The list starts empty for newly built instances only. DataContractSerializer skips
			// constructors, so Statements is null after deserialization if the member was absent.
			Statements = new List<BankStatementDataset>();
		}
	}

	/// <summary>
	/// Bank Statement represents the activity of a specific account for a specified set of dates
	/// Strictly speaking our definition would be better called an account activity statement as we show all
	/// nominal account activity, not just those that would typically be present on a bank statement
	/// </summary>
	[DataContract]
	public class BankStatementDataset : BankStatementAccount
	{
		/// <summary>
		/// A collection of details of a given bank account
		/// </summary>
		[DataMember(Order = 1)]
		public List<BankStatementLine> Details { get; set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="BankStatementDataset"/> class.
		/// </summary>
		public BankStatementDataset()
		{
			// The Order values restart in each class, and base class members are serialized before
			// derived ones. Details therefore comes after every BankStatementAccount member, even
			// though both it and Id have Order 1.
			Details = new List<BankStatementLine>();
		}
	}
}
