namespace Dorvania.QuickbooksDesktop.Contract
{
    #region Using Directives


    #endregion
    /// <summary>
    /// One custom field on a record. The type and the value are both kept as strings, so the reader
    /// must parse the value according to the type.
    /// </summary>
    public sealed class QbdDataExtension
    {
		#region Properties

		/// <summary>
		/// Gets or sets DataExtensionName
		/// </summary>
        public string DataExtensionName { get; set; }
		/// <summary>
		/// Gets or sets DataExtensionType
		/// </summary>
        public string DataExtensionType { get; set; }
		/// <summary>
		/// Gets or sets DataExtensionValue
		/// </summary>
        public string DataExtensionValue { get; set; }

		#endregion
    }
}
