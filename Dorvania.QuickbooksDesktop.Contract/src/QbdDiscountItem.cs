namespace Dorvania.QuickbooksDesktop.Contract
{
	#region Using Directives

	using global::Dorvania.QuickbooksDesktop.Contract.Interfaces;

	using System.Collections.Generic;

	#endregion

	/// <summary>
	/// Discount catalogue item. It carries a sales tax code through IHaveSalesTaxCodeRef, and its
	/// rate or amount is held in DiscountRate.
	/// </summary>
	public class QbdDiscountItem : IQbdItem, IHaveSalesTaxCodeRef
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
		public System.DateTime? DateCreated { get; set; }
		/// <summary>
		/// Gets or sets the modified date.
		/// </summary>
		public System.DateTime? DateModified { get; set; }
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
		/// The members below are nullable. SubLevel is an int and the other scalar values are
		/// nullable too.
		/// </summary>
		public bool? IsActive { get; set; }
		public QbdBaseRef ClassRef { get; set; }
		public QbdBaseRef ParentRef { get; set; }
		public int? SubLevel { get; set; }
		public QbdBaseRef SalesTaxCodeRef { get; set; }
		public string ExternalGuid { get; set; }
		public string ItemDescription { get; set; }
		/// <summary>
		/// Holds a rate together with a percentage, and OrType records which of the two is in use.
		/// </summary>
		public QbdItemDiscountRate DiscountRate { get; set; }
		public IEnumerable<QbdDataExtension> DataExtensions { get; set; }
		#endregion
	}
}
