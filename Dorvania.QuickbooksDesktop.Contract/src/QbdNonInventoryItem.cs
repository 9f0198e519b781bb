namespace Dorvania.QuickbooksDesktop.Contract
{
	#region Using Directives

	using global::Dorvania.QuickbooksDesktop.Contract.Interfaces;

	using System;
	using System.Collections.Generic;

	#endregion

	/// <summary>
	/// Represents a non-inventory item in Quickbooks Desktop.
	/// </summary>
	public class QbdNonInventoryItem : IQbdItem, IHaveSalesTaxCodeRef, IHaveORSalesPurchase, IHasQbdContractType, IQbdCommonItem
	{
		#region Properties

		/// <summary>
		/// Gets or sets the item type.
		/// </summary>
		public string Type { get; set; }
		/// <summary>
		/// Gets or sets the Id which is an internal qbd id.
		/// </summary>
		public string Id { get; set; }
		/// <summary>
		/// Gets or sets the created date.
		/// </summary>
		public DateTime? DateCreated { get; set; }
		/// <summary>
		/// Gets or sets the modified date.
		/// </summary>
		public DateTime? DateModified { get; set; }
		/// <summary>
		/// Gets or sets the EditSequence.
		/// </summary>
		public string EditSequence { get; set; }
		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		public string Name { get; set; }
		/// <summary>
		/// Gets or sets the full name.
		/// </summary>
		public string FullName { get; set; }
		/// <summary>
		/// Gets or sets the bar code.
		/// </summary>
		public string BarCode { get; set; }
		/// <summary>
		/// The members below are nullable. Sales and purchase details are held in ORSalesPurchase.
		/// </summary>
		public bool? IsActive { get; set; }
		public QbdBaseRef ClassRef { get; set; }
		public QbdBaseRef ParentRef { get; set; }
		public int? SubLevel { get; set; }
		public string ManufacturerPartNumber { get; set; }
		public QbdBaseRef UnitOfMeasureSetRef { get; set; }
		public bool? IsTaxIncluded { get; set; }
		public QbdBaseRef SalesTaxCodeRef { get; set; }
		public QbdORSalesPurchase ORSalesPurchase { get; set; }
		public string ExternalGuid { get; set; }
		public IEnumerable<QbdDataExtension> DataExtensions { get; set; }
		/// <summary>
		/// Unlike the other classes, this one has a setter, so a deserialiser can overwrite the
		/// default class name.
		/// </summary>
		public string QbdContractType { get; set; } = nameof(QbdNonInventoryItem);
		#endregion
	}
}
