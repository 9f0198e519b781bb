namespace Dorvania.QuickbooksDesktop.Contract
{
	#region Using Directives

	using global::Dorvania.QuickbooksDesktop.Contract.Interfaces;

	using System;
	using System.Collections.Generic;

	#endregion

	/// <summary>
	/// Group catalogue item whose component lines are held in ItemGroupLine.
	/// </summary>
	public class QbdGroupItem : IQbdItem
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
		/// The members below are optional. ItemGroupLine lists each component item with its
		/// quantity.
		/// </summary>
		public string BarCode { get; set; }
		public bool? IsActive { get; set; }
		public string ItemDescription { get; set; }
		public string SpecialItemType { get; set; }
		public QbdBaseRef UnitOfMeasureSetRef { get; set; }
		public string ExternalGuid { get; set; }
		public IEnumerable<QbdItemGroupLine> ItemGroupLine { get; set; }
		public IEnumerable<QbdDataExtension> DataExtensions { get; set; }
		#endregion
	}
}
