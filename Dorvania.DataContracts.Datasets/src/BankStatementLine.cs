using Dorvania.DataContracts.Datasets.DataInterfaces;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System;

namespace Dorvania.DataContracts.Datasets
{
	/// <summary>
	/// Bank Statement Details represents a represents the activity of a specific account for a specified set of dates
	/// Strictly speaking our definition would be better called an account activity statement as we show all
	/// activity, not just those that would typically be present on a bank statement
	/// </summary>
	[DataContract]
	public class BankStatementLine : IDatasetEntity
	{
		[DataMember(Order = 1)]
		public string Id { get; set; }

		/// <summary>
		/// Required does not catch a missing value on a non-nullable value type. An absent Date
		/// deserializes as DateTime.MinValue, which still passes validation.
		/// </summary>
		[DataMember(Order = 2), Required]
		public System.DateTime Date { get; set; }

		[DataMember(Order = 3)]
		public string Description { get; set; }

		/// <summary>
		/// Because this is a plain bool, an omitted value reads as false, which looks the same as
		/// "not reconciled".
		/// </summary>
		[DataMember(Order = 4), Required]
		public bool Reconciled { get; set; }

		/// <summary>
		/// Because this is non-nullable, an omitted amount reads as 0. BankTransaction.Amount is
		/// nullable, so the two types can tell "absent" apart differently.
		/// </summary>
		[DataMember(Order = 5), Required]
		public decimal Amount { get; set; }

		[DataMember(Order = 6), Required]
		public decimal Balance { get; set; }

		/// <summary>
		/// An omitted value becomes the enum's zero value.
		/// </summary>
		[DataMember(Order = 7), Required]
		public TransactionType TransactionType { get; set; }

		/// <summary>
		/// This field is nullable, so an absent date stays null instead of defaulting.
		/// </summary>
		[DataMember(Order = 8)]
		public DateTime? ModifiedDate { get; set; }

		/// <summary>
		/// The date the record was last modified in the source software
		/// </summary>
		[DataMember(Order = 9)]
		public System.DateTime? SourceModifiedDate { get; set; }
	}
}
