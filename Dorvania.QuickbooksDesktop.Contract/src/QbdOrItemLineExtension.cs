namespace Dorvania.QuickbooksDesktop.Contract
{
	#region Using Directives


	#endregion

	/// <summary>
	/// Holds a single item line or an item group line. OrType says which of the two is filled.
	/// </summary>
	public sealed class QbdOrItemLineExtension
	{
		#region Properties

		/// <summary>
		/// Gets or sets ItemLineRet.
		/// </summary>
		public QbdItemLineRetListExtension ItemLineRet { get; set; }
		/// <summary>
		/// Gets or sets ItemGroupLineRet.
		/// </summary>
		public ItemGroupLine ItemGroupLineRet { get; set; }
		/// <summary>
		/// Gets or sets OrType.
		/// </summary>
		public string OrType { get; set; }

		#endregion

	}
}
