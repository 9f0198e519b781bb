namespace Dorvania.QuickbooksDesktop.Contract
{
    #region Using Directives

    #endregion

    /// <summary>
    /// Holds a credit note line or a group. OrType says which of the two is filled.
    /// </summary>
    public sealed class QbdORCreditNoteLineRet
    {
		#region Properties

		/// <summary>
		/// Gets or sets CreditNoteLine.
		/// </summary>
        public QbdCreditNoteLine CreditNoteLine { get; set; }
		/// <summary>
		/// Gets or sets CreditNoteLineGroup.
		/// </summary>
        public QbdCreditNoteLineGroup CreditNoteLineGroup { get; set; }
		/// <summary>
		/// Gets or sets OrType.
		/// </summary>
        public string OrType { get; set; }

		#endregion

	}
}
