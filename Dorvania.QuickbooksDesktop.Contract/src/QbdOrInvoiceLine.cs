namespace Dorvania.QuickbooksDesktop.Contract
{
    #region Using Directives

    #endregion

    /// <summary>
    /// Holds a single invoice line or a line group. OrType says which of the two is filled.
    /// </summary>
    public sealed class QbdOrInvoiceLine
    {
		#region Properties

		/// <summary>
		/// Gets or sets InvoiceLine.
		/// </summary>
        public QboInvoiceLine InvoiceLine { get; set; }
		/// <summary>
		/// Gets or sets InvoiceLineGroups.
		/// </summary>
        public QbdInvoiceLineGroup InvoiceLineGroups { get; set; }
		/// <summary>
		/// Gets or sets OrType.
		/// </summary>
        public string OrType { get; set; }

		#endregion

	}
}
